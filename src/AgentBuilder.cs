/*
 * Builds an AgentArtifact through chained calls: the constructor creates the artifact with its id
 * and hands it to the base builder as `instance`. Each setter then writes one field of it and
 * returns the builder, so one expression can chain the calls. Size, species, name template and
 * emotion are stored only as id strings; nothing is looked up or checked here.
 */
using UnityEngine;

public class AgentBuilder : ArtifactBuilder<AgentBuilder, AgentArtifact>
{
    public AgentBuilder(string id) : base(new AgentArtifact(id))
    {
    }

    public AgentBuilder SetName(string name) { instance.displayName = name; return this; }
    public AgentBuilder SetSprite(Sprite sprite) { instance.sprite = sprite; return this; }
    /// <summary>
    /// Appends to the default behavior list, so each call adds one more entry and the earlier ones
    /// stay.
    /// </summary>
    public AgentBuilder AddBehavior(AIBehavior behavior) { instance.defaultBehaviors.Add(behavior); return this; }

    public AgentBuilder SetSizeID(string sizeid) { instance.sizeid = sizeid; return this; }

    public AgentBuilder SetSpeciesID(string speciesid) { instance.speciesArtifactId = speciesid; return this; }

    public AgentBuilder SetNameTemplate(string template) { instance.nametemplateid = template; return this; }

    // Stats
    public AgentBuilder SetStat(string statName, int value) { instance.stats.Set(statName, value); return this; }
    /// <summary>
    /// All three SetStat overloads pass the name and a typed value to the matching stats.Set
    /// overload, so int, float and string stats share one store.
    /// </summary>
    public AgentBuilder SetStat(string statName, float value) { instance.stats.Set(statName, value); return this; }
    public AgentBuilder SetStat(string statName, string value) { instance.stats.Set(statName, value); return this; }

    //Emotions
    public AgentBuilder SetEmotionID(string emotionId) { instance.emotionArtifactId = emotionId; return this; }

    //Traits
    public AgentBuilder AddTrait(string traitId) { instance.traitIds.Add(traitId); return this; }

}
