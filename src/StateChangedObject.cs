/// <summary>
/// 界面状态改变
/// </summary>
public delegate void StateChangedObject(object sender, EnumObjectState newState, EnumObjectState oldState);
