/// <summary>
/// Callback that takes one int value and returns nothing.
/// </summary>
public delegate void DelegateInt(int _value);
