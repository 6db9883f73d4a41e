/// <summary>
/// Builds asset paths from a folder and a file name.
/// </summary>
public static class ResPathManager
{
    public const string TexturePath = "Texture";

    public static string GetResPath(string folder, string fileName)
    {
        return folder + "/" + fileName;
    }
}
