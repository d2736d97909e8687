/// <summary>
/// The callback behind ad results (Callback&lt;bool&gt;) and event listeners (Callback&lt;object&gt;).
/// </summary>
public delegate void Callback<T>(T arg);
