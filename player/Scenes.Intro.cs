// The intro and starmap scenes (see Scenes.cs).
public static partial class Scenes
{
    static void Intro() { }
    static void Starmap() { }
}
