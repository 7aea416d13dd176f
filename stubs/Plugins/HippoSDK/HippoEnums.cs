// Stand-in for the Hippo SDK plugin's enums that HippoSDKBase and HippoSDKAndroid name; src uses no value of SharePlatform or ShareType.
public enum BannerPosition { TOP, BOTTOM }

public enum SharePlatform { }

public enum ShareType { }
