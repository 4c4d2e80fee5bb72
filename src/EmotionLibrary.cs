#if MODDING_ENABLED
using UnityEngine;

public class EmotionLibrary : ArtifactLibrary
{
    public override int Priority => 10;

    public override void Register()
    {
        ArtifactManager.Instance.Register(
            new EmotionBuilder("default_emotions")
                .SetCalm("Content")
                .SetFallback("Uneasy")
                .AddNeed("stress", "Anxious", "Overwhelmed", "Stressed Out")
                .AddNeed("hunger", "Peckish", "Hungry", "Starving")
                .AddNeed("fear", "Nervous", "Scared", "Terrified")
                .AddBlend("stress", "fear", "Panicked", "Hysterical", true)
                .AddBlend("hunger", "fear", "Desperate")
                .Build());

        ArtifactManager.Instance.Register(
            new EmotionBuilder("human_emotions")
                .SetCalm("Serene")
                .SetFallback("Disquieted")
                .AddNeed("stress", "Preoccupied", "Burned Out", "Existential Dread")
                .AddNeed("hunger", "Hangry", "Ravenous", "Malnourished")
                .AddNeed("fear", "Apprehensive", "Paranoid", "Petrified")
                .AddBlend("stress", "fear", "Neurotic Breakdown", "Catatonic Panic", true)
                .AddBlend("hunger", "fear", "Primal Desperation")
                .Build());

        ArtifactManager.Instance.Register(
            new EmotionBuilder("duck_emotions")
                .SetCalm("Buoyant")
                .SetFallback("Ruffled")
                .AddNeed("stress", "Agitated Quacking", "Feather-Plucking", "Molt-Induced Mania")
                .AddNeed("hunger", "Foraging Frenzy", "Beak-Snapping", "Starving Scavenger")
                .AddNeed("fear", "Skittish", "Spooked Flap", "Decoy-Frozen")
                .AddBlend("stress", "fear", "Blinded Flight", "Scattered Squawk", true)
                .AddBlend("hunger", "fear", "Aggressive Dabbling")
                .Build());

        ArtifactManager.Instance.Register(
            new EmotionBuilder("sheep_emotions")
                .SetCalm("Grazing")
                .SetFallback("Strayed")
                .AddNeed("stress", "Flocked Tight", "Bleating Loudly", "Sheared Nerve")
                .AddNeed("hunger", "Nibbling Short", "Pasture-Deprived", "Famine Bleat")
                .AddNeed("fear", "Wary", "Bolting", "Wolf-Struck")
                .AddBlend("stress", "fear", "Herd Stampede", "Blind Trample", true)
                .AddBlend("hunger", "fear", "Vulnerable Foraging")
                .Build());

        ArtifactManager.Instance.Register(
            new EmotionBuilder("peanut_emotions")
                .SetCalm("Whole")
                .SetFallback("Loose-Kernel")
                .AddNeed("stress", "Brittle", "Hairline Fracture", "Crushed Shell")
                .AddNeed("hunger", "Unroasted", "Desiccated", "Withering Legume")
                .AddNeed("fear", "Shaking In Shell", "Salty Dread", "Pressurized")
                .AddBlend("stress", "fear", "Pulverized Powder", "Chipped Paste", true)
                .AddBlend("hunger", "fear", "Shriveled Dryness")
                .Build());

        ArtifactManager.Instance.Register(
            new EmotionBuilder("rabbit_emotions")
                .SetCalm("Burrowed")
                .SetFallback("Twitchy")
                .AddNeed("stress", "Thumping Foot", "Ear-Flattened", "Hyperventilating")
                .AddNeed("hunger", "Nibbling Clover", "Chewing Bark", "Forage-Starved")
                .AddNeed("fear", "Alert Ears", "Cornered", "Predator-Locked")
                .AddBlend("stress", "fear", "Blind Burrowing", "Heart-Burst Panic", true)
                .AddBlend("hunger", "fear", "Risky Graze")
                .Build());
    }
}
#endif
