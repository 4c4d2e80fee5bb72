/*
 * Derives an agent's emotion name from its needs using an emotion artifact's rules. UpdateEmotion
 * clamps the needs and ranks those of at least 22. It tries a blended rule for the top two needs,
 * and otherwise grades the top need as mild, medium or high.
 */
using System.Linq;
using UnityEngine;

[System.Serializable]
public class BlendedEmotionRule
{
    public string needA;
    public string needB;
    public string result;
    public string dominantResult;
    public bool requiresDominance;
}

// ─────────────────────────────────────────────────────────────────────────────
// Emotion state controller (plain C# – no MonoBehaviour)
// ─────────────────────────────────────────────────────────────────────────────
[System.Serializable]
public class EmotionState
{
    [SerializeField] private string currentEmotion = "Neutral";
    public string CurrentEmotion => currentEmotion;

    private const float HIGH = 78f;
    private const float MED = 48f;
    private const float MILD = 22f; // treat anything below as "no emotion"

    public void UpdateEmotion(Needs needs, string emotionArtifactId)
    {
        var emo = ArtifactManager.Instance.Get<EmotionArtifact>(emotionArtifactId);
        if (emo == null) { currentEmotion = "ERROR"; return; }

        // Clamping writes back into the passed Needs, so the caller's values stay within 0 to 100
        // afterwards.
        needs.ClampAll();                       // always safe
        // OrderByDescending is stable, so ties keep the GetAll order: stress, hunger, fatigue,
        // fear, boredom, lust.
        var dominant = needs.GetAll()
                            .OrderByDescending(x => x.value)
                            .Where(x => x.value >= MILD)
                            .ToList();
        if (dominant.Count == 0) { currentEmotion = emo.calmEmotion; return; }

        if (dominant.Count >= 2)
        {
            var a = dominant[0];
            var b = dominant[1];
            // The pair matches in either order.
            var rule = emo.blendedEmotions.FirstOrDefault(x =>
                (x.needA == a.name && x.needB == b.name) ||
                (x.needA == b.name && x.needB == a.name));
            if (rule != null)
            {
                // For example, 70 and 55 differ by 15, which is more than 12, so a dominance rule
                // gives dominantResult; 70 and 60 give result.
                bool strong = a.value > b.value + 12f;   // first is clearly stronger
                if (rule.requiresDominance && strong) { currentEmotion = rule.dominantResult; return; }
                currentEmotion = rule.result; return;
            }
        }

        var single = emo.singleEmotions.FirstOrDefault(x => x.need == dominant[0].name);
        if (single == null) { currentEmotion = emo.fallbackEmotion; return; }

        float v = dominant[0].Item2;
        // A value of at least 78 uses the high name, 48 up to 78 the medium one, and 22 up to 48
        // the mild one.
        if (v >= HIGH) currentEmotion = single.highEmotion;
        else if (v >= MED) currentEmotion = single.mediumEmotion;
        else currentEmotion = single.mildEmotion;
    }
}
