#if MODDING_ENABLED
using UnityEngine;

public class NameLibrary : ArtifactLibrary
{
    public override int Priority => 50;

    public override void Register()
    {
        // sample name registration
        ArtifactManager.Instance.Register(new NameBuilder("human_names")
            .SetGroup1(new[] {
                "Ad","Ar","Bel","Cas","Dar","Ed","Fin","Garr","Han","Is","Jor",
                "Kael","Luc","Mar","Nor","Osw","Pha","Qu","Ray","Sig","Tor","Val",
                "Wen","Xan","Yul","Zan"
            })
            .SetGroup2(new[] {
                "a","an","as","en","er","ia","ick","in","is","on","or","un","us",
                "ya","el","al","ith","old","ard","eric","ian","and"
            })
            .UseSpaces(false).Build());

        ArtifactManager.Instance.Register(new NameBuilder("sheep_names")
            .SetGroup1(new[] {
                "B","Ba","Be","Bl","F","Fl","Fu","L","La","Lu","M","Ma","Me","N",
                "P","Pu","Sh","Sha","Sho","W","Wa","Wo","Wool","Cloud"
            })
            .SetGroup2(new[] {
                "a","e","i","o","u","y","ae","ai","ao","au","ea","ei","eo","eu",
                "ia","ie","io","iu","oa","oe","oi","ou","ua","ue","ui","uo"
            })
            .UseSpaces(false).Build());

        ArtifactManager.Instance.Register(new NameBuilder("peanut_names")
            .SetGroup1(new[] {
                "P","Pe","Pa","Kr","Krun","Pl","Plun","N","Nu","Nut","Sh","Shel","Sk","Ske",
                "Go","Goob","Leg","Pod","Cas","Ro"
            })
            .SetGroup2(new[] {
                "a","e","i","o","u","y","ae","ai","ao","au","ea","ei","eo","eu",
                "ia","ie","io","iu","oa","oe","oi","ou","ua","ue","ui","uo"
            })
            .UseSpaces(false).Build());
        ArtifactManager.Instance.Register(new NameBuilder("carnis_names")
            .SetGroup1(new[] {
        "Cth","Xy","Vr","Kz","Thra","Zor","Ghl","Ssyn",
        "Kr","Vha","Nyr","Ql","Zh","Tox","Blr",
        "Drak","Skar","Morv","Ulth","Ryx"
    })
            .SetGroup2(new[] {
        "ax","ith","ul","orr","esh","yx","arn","oth",
        "uun","zeth","isk","othr","aax","irn","vex",
        "qir","nox","uln","zar","ekk"
    })
            .UseSpaces(false).Build());

        ArtifactManager.Instance.Register(new NameBuilder("rabbit_names")
            .SetGroup1(new[] {
        "Bun","Hop","Flop","Cott","Nib","Sniff","Thump","Whisk",
        "Puff","Vel","Car","Pet","Dew","Mop","Lil","Soft",
        "Twi","Moon","Sun","Clover"
    })
            .SetGroup2(new[] {
        "bun","kins","let","tail","hop","ers","y","ie",
        "o","oo","ette","ums","sy","sy","bit","bell",
        "drop","leaf","nose","whisk"
    })
            .UseSpaces(false).Build());

        ArtifactManager.Instance.Register(new NameBuilder("duck_names")
            .SetGroup1(new[] {
        "Quack","Bill","Pad","Wad","Web","Pud","Dab","Pudd",
        "Beak","Feath","Duck","Mall","Drak","Wadd","Splas","Quill",
        "Down","Honk","Scutt","Flap"
    })
            .SetGroup2(new[] {
        "er","y","ie","le","in","it","ling","on",
        "el","et","ers","sy","kins","ums","by","o",
        "pudd","foot","tail","bill"
    })
            .UseSpaces(false).Build());

        ArtifactManager.Instance.Register(new NameBuilder("star_names")
    .SetGroup1(new[] {
        // Classic / mythic
        "Al","Bel","Cor","Dor","El","Fen","Gal","Hel","Ian","Jar","Kel","Lor","Mor","Nar","Or",
        "Pra","Qua","Ral","Sol","Tor","Ul","Vor","Wil","Xan","Yor","Zen",
        // Scifi-ish
        "Astra","Cry","Drak","Eon","Flux","Glyph","Hyper","Ion","Jex","Kry","Lux","Myth","Nox","Om",
        "Pyre","Qin","Rune","Syn","Tyr","Umb","Vex","Wyr","Xeo","Zyr"
    })
    .SetGroup2(new[] {
        // Suffixes / tails
        "aris","eron","axis","oth","ara","ion","eus","oria","yx","ora","arae","ith","eus","orae",
        // Scifi tails
        "prime","minor","major","veil","reach","core","rift","gate","fall","rise",
        "loop","march","drift","spire","halo","nexus","ward","scar","bloom","trace",
        "echo","storm","flare","wake","depth","crown","field","expanse","fracture","belt",
        "front","edge","fold","tide","arc","cluster"
    })
    .SetGroup3(new[] {
        // Designations / fun sci-fi suffixes
        "Alpha","Beta","Gamma","Delta","Epsilon","Zeta","Theta","Sigma","Omega","Prime",
        "I","II","III","IV","V","VI","VII","VIII","IX","X","A","B","C","D","E","F","G","H","J","K",
        "Major","Minor","Prime","Secundus","Tertius","IV-A","IX-B",
        "Core","Reach","Veil","Drift","Spire","Halo","Nexus","Ward","Crown","Fall","Rise","Echo","Gate"
    })
    .UseSpaces(true)
    .Build());
    }
}
#endif
