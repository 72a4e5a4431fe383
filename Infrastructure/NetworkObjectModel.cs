namespace RalnoVan.NetworkObjectModel
{
    /// <summary>
    /// A folder in the network hierarchy, named by its path.
    /// </summary>
    public class Folder
    {
        public Folder(string path)
        {
            Path = path;
        }

        public string Path { get; private set; }
    }

    /// <summary>
    /// A group of devices, under one root folder.
    /// </summary>
    public class GroupContainer
    {
        public GroupContainer(Folder root)
        {
            Root = root;
        }

        public Folder Root { get; private set; }
    }
}

/// <summary>
/// An extended service set, known by its name.
/// </summary>
public class Essid
{
    public static readonly Essid Empty = new Essid(string.Empty);

    private readonly string _name;

    private Essid(string name)
    {
        _name = name;
    }

    /// <summary>
    /// The ESSID named by the text, such as a folder's path.
    /// </summary>
    public static Essid FromString(string text)
    {
        return new Essid(text);
    }

    public override string ToString()
    {
        return _name;
    }
}

/// <summary>
/// A client device in the network hierarchy.
/// </summary>
public class Device
{
}

/// <summary>
/// A node of the network hierarchy.
/// </summary>
public class TreeNode
{
}
