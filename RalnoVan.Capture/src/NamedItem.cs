/// <summary>
/// An item known by its name.
/// </summary>
internal class NamedItem {
  private readonly string name;
  public string Name {
    get {
      return name;
    }
  }
  public NamedItem(string name) {
    this.name = name;
  }
}

/// <summary>
/// How far an item has got: not started, done, or waiting.
/// </summary>
internal enum ItemState {
  None,
  Complete,
  Pending
}
