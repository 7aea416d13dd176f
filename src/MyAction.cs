/// <summary>
/// C# 发布订阅系统的回调
/// </summary>
public delegate void MyAction();

public delegate void MyAction<T>(T arg);
