internal class TaggedItem : NamedItem {
  private Label owner;
  private string fullName;
  public int Level;
  /// <summary>
  /// Returns None here, so IsNone is true and IsComplete and IsPending are false unless a subclass
  /// overrides Kind.
  /// </summary>
  public virtual ItemState Kind {
    get {
      return ItemState.None;
    }
  }
  public bool IsNone {
    get {
      return Kind == ItemState.None;
    }
  }
  public bool IsComplete {
    get {
      return Kind == ItemState.Complete;
    }
  }
  public bool IsPending {
    get {
      return Kind == ItemState.Pending;
    }
  }
  public virtual Label Owner {
    get {
      return owner;
    }
    set {
      owner = value;
    }
  }
  public virtual string FullName {
    get {
      // Built once on first read as name, comma, owner text, then cached, so later changes to
      // Owner or its Text are not reflected; Owner must be set before the first read.
      if (fullName == null) {
        fullName = base.Name + ", " + Owner.Text;
      }
      return fullName;
    }
  }
  public TaggedItem(string name) : base(name) {
  }
}
internal class Label {
  private string text;
  public string Text {
    get {
      return text;
    }
    set {
      text = value;
    }
  }
  public Label(string text) {
    this.text = text;
  }
}
