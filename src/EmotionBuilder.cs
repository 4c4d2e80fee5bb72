/*
 * Builds an EmotionArtifact from calm and fallback emotion ids, single-need rules and rules that
 * blend two needs.
 */
using UnityEngine;

public class EmotionBuilder : ArtifactBuilder<EmotionBuilder, EmotionArtifact>
{
    public EmotionBuilder(string id) : base(new EmotionArtifact(id))
    {
    }

	public EmotionBuilder SetCalm(string calm) { instance.calmEmotion = calm; return this; }
	public EmotionBuilder SetFallback(string fallback) { instance.fallbackEmotion = fallback; return this; }

    public EmotionBuilder AddNeed(string need, string mild, string medium, string high)
    {
        // One rule per need maps rising need levels to three emotion ids: mild, medium and high.
        instance.singleEmotions.Add(new EmotionRule()
        {
            need = need,
            mildEmotion = mild,
            mediumEmotion = medium,
            highEmotion = high
        });
        return this;
    }
    /// <summary>
    /// Each blend joins needs a and b into a result; dominantResult defaults to null and
    /// requiresDominance to false when they are left out.
    /// </summary>
    public EmotionBuilder AddBlend(string a, string b, string result, string dominantResult = null, bool requiresDominance = false)
    {
        instance.blendedEmotions.Add(new BlendedEmotionRule()
        {
            needA = a,
            needB = b,
            result = result,
            dominantResult = dominantResult,
            requiresDominance = requiresDominance
        });
        return this;
    }
}
