/*
 * Loads a file from a mod's resources folder, matched in any letter case, and picks the file
 * extension and loader from the requested type: PNG or JPG for Sprite and Texture2D, JSON text for
 * string. Every failure, missing file or exception is logged and returns null instead of throwing.
 */
using System.IO;
using System.Linq;
using UnityEngine;

public static class ModUtils
{
    public static T LoadResource<T>(string modName, string directory) where T : class
    {
        string modPath = Path.Combine(ModLoader.ModsRootPath, modName);

        // Find the resources folder in a case-insensitive manner
        string resourcePath = Directory.Exists(modPath)
            ? Directory.GetDirectories(modPath).FirstOrDefault(d => string.Equals(Path.GetFileName(d), "resources", System.StringComparison.OrdinalIgnoreCase))
            : null;

        // Directory.Exists returns false for null, so a missing mod folder and a missing resources
        // folder both end here.
        if (!Directory.Exists(resourcePath))
        {
            Debug.LogError($"[ModUtils] resources folder missing for mod: {modName}");
            return null;
        }

        // directory is a relative path without an extension, e.g. "ui/icon" for
        // resources/ui/icon.png.
        string basePath = Path.Combine(resourcePath, directory);

        try
        {
            if (typeof(T) == typeof(Sprite))
            {
                string pngPath = basePath + ".png";
                string jpgPath = basePath + ".jpg";

                // When both files exist, the PNG is used.
                string found = File.Exists(pngPath) ? pngPath : (File.Exists(jpgPath) ? jpgPath : null);
                if (found == null)
                {
                    Debug.LogError($"[ModUtils] Sprite not found: {directory} in {modName}");
                    return null;
                }

                byte[] data = File.ReadAllBytes(found);
                // No mipmaps and point filtering keep pixel art crisp at any scale.
                Texture2D tex = new Texture2D(2, 2, TextureFormat.RGBA32, false);
                tex.LoadImage(data);
                tex.filterMode = FilterMode.Point; // Keep pixel-art sharpness

                // At 100 pixels per unit with a centered pivot, a 64x64 image is 0.64 by 0.64
                // world units.
                return Sprite.Create(tex,
                    new Rect(0, 0, tex.width, tex.height),
                    new Vector2(0.5f, 0.5f),
                    100.0f) as T;
            }
            else if (typeof(T) == typeof(Texture2D))
            {
                string pngPath = basePath + ".png";
                string jpgPath = basePath + ".jpg";

                string found = File.Exists(pngPath) ? pngPath : (File.Exists(jpgPath) ? jpgPath : null);
                if (found == null)
                {
                    Debug.LogError($"[ModUtils] Texture not found: {directory} in {modName}");
                    return null;
                }

                byte[] data = File.ReadAllBytes(found);
                // Unlike the Sprite path, this uses the default constructor and filtering.
                Texture2D tex = new Texture2D(2, 2);
                tex.LoadImage(data);
                // The cast succeeds because T was already checked to be Texture2D.
                return tex as T;
            }
            else if (typeof(T) == typeof(string))
            {
                string jsonPath = basePath + ".json";
                if (!File.Exists(jsonPath))
                {
                    Debug.LogError($"[ModUtils] JSON not found: {directory} in {modName}");
                    return null;
                }

                // The caller parses the returned text; no JSON is parsed here.
                return File.ReadAllText(jsonPath) as T;
            }
            else if (typeof(T) == typeof(AudioClip))
            {
                Debug.LogError("[ModUtils] Audio is soon.");
                return null;
            }
            else
            {
                Debug.LogError($"[ModUtils] Unsupported resource type: {typeof(T)}");
                return null;
            }
        }
        catch (System.Exception ex)
        {
            Debug.LogError($"[ModUtils] Failed loading resource {directory} ({typeof(T)})\n{ex}");
            return null;
        }
    }


/// <summary>
/// Old API for backwards compatibility.
/// Prefer LoadResource&lt;Sprite&gt;(modName, "relative_path_without_extension")
/// </summary>
public static Sprite LoadSprite(string modName, string path)
    {
        // Ignores both arguments, logs a warning and returns null on every call.
        Debug.LogWarning("[ModUtils] LoadSprite() is deprecated.\n" +
                         "Use: ModUtils.LoadResource<Sprite>(modName, \"directory/path_without_extension\")");
        return null;
    }
}
