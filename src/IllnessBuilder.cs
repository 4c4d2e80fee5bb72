/*
 * Builds an IllnessArtifact: name, description, whether it is contagious with a transmission
 * value, three per-agent callbacks for the start, ongoing and end stages, and two species lists
 * for carriers and the infected.
 */
using System;
using UnityEngine;

public class IllnessBuilder : ArtifactBuilder<IllnessBuilder, IllnessArtifact>
{
    public IllnessBuilder(string id) : base(new IllnessArtifact(id))
    {
    }

    public IllnessBuilder SetName(string name) { instance.name = name; return this; }
    public IllnessBuilder SetDescription(string description) { instance.description = description; return this; }
    public IllnessBuilder SetContagious(bool contagious) { instance.contagious = contagious; return this; }
    public IllnessBuilder SetTransmission(float transmission) { instance.transmission = transmission; return this; }
    /// <summary>
    /// Begin, norm and end each store one Action&lt;Agent&gt;; a later call on the same stage
    /// replaces the earlier one.
    /// </summary>
    public IllnessBuilder SetFunctionBegin(Action<Agent> function) { instance.functionbegin = function; return this; }
    public IllnessBuilder SetFunctionNorm(Action<Agent> function) { instance.functionnorm = function; return this; }
    public IllnessBuilder SetFunctionEnd(Action<Agent> function) { instance.functionend = function; return this; }
	
	public IllnessBuilder AddCarrierSpecies(string species)
	{
        // Species ids are appended with no duplicate check, and the carrier and infected lists are
        // filled on their own.
        instance.carrierspecies.Add(species);
        return this;
    }
    public IllnessBuilder AddInfectedSpecies(string species)
    {
        instance.infectedspecies.Add(species);
        return this;
    }
}
