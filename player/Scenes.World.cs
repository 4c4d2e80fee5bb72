// The World scene (see Scenes.cs).
public static partial class Scenes
{
    static void World() { }
}
