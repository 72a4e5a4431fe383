internal class TaggedItem : NamedItem {
  private Label2 owner;
  private string fullName;
  public int Level;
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
  public virtual Label2 Owner {
    get {
      return owner;
    }
    set {
      owner = value;
    }
  }
  public virtual string FullName {
    get {
      if (fullName == null) {
        fullName = base.Name + ", " + Owner.Text;
      }
      return fullName;
    }
  }
  public TaggedItem(string name) : base(name) {
  }
}
internal class Label2 {
  private string text;
  public string Text {
    get {
      return text;
    }
    set {
      text = value;
    }
  }
  public Label2(string text) {
    this.text = text;
  }
}
