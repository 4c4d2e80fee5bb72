// The intro and starmap scenes (see Scenes.cs).
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>The narrator: typed text, choice buttons with tooltips, then the flash and the starmap.</summary>
    static void Intro()
    {
        var canvas = Canvas();
        var intro = Add<IntroSequence>("IntroSequence", canvas.transform);
        intro.nextSceneName = "Starmap";
        intro.textDisplay = Text("NarratorText", canvas.transform);
        intro.choiceContainer = Ui("Choices", canvas.transform);
        intro.choiceButtonPrefab = ButtonPrefab("ChoiceButton");

        // The tooltip the choice buttons' TooltipTargets show.
        TooltipBox(canvas.transform);
    }

    /// <summary>The starmap: the star and planet panels, and Visit on the planet panel.</summary>
    static void Starmap()
    {
        MainCamera().gameObject.AddComponent<Spacey>();
        Add<ArtifactManager>("ArtifactManager");
        var canvas = Canvas();
        var map = Add<Starmap>("Starmap");
        map.starPanel = Ui("StarPanel", canvas.transform).gameObject;
        map.systemNameText = Text("SystemName", map.starPanel.transform);
        map.systemTypeText = Text("SystemType", map.starPanel.transform);
        map.systemDescriptionText = Text("SystemDescription", map.starPanel.transform);
        map.planetPanel = Ui("PlanetPanel", canvas.transform).gameObject;
        map.planetNameText = Text("PlanetName", map.planetPanel.transform);
        map.planetTypeText = Text("PlanetType", map.planetPanel.transform);
        map.planetDescriptionText = Text("PlanetDescription", map.planetPanel.transform);
        Button("Visit", map.planetPanel.transform, "Visit").onClick.AddPersistentListener(map.VisitPlanet);
    }
}
