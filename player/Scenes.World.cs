// The World scene (see Scenes.cs).
using TMPro;
using UnityEngine;
using UnityEngine.Tilemaps;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// The planet and its systems. Creation order is wake order: ArtifactManager registers the
    /// libraries that MapBox builds the planet from, and MapBox is up before InfiniteBox's managers
    /// read its tilemap. The singletons that keep themselves across loads (ArtifactManager,
    /// InfiniteBox, Calenda, Globals, Windows, ...) drop the copies a reload builds.
    /// </summary>
    static void World()
    {
        Add<ArtifactManager>("ArtifactManager");

        var grid = Add<Grid>("Grid").transform;
        var map = Add<MapGen.MapBox>("MapBox");
        map.tilemap = WorldTilemap("Terrain", grid);
        map.farPlanetSprite = Add<SpriteRenderer>("FarPlanet");
        var ocean = WorldTilemap("Ocean", grid);
        var nationTiles = WorldTilemap("Nations", grid);
        nationTiles.gameObject.AddComponent<TilemapCollider2D>();

        Add<InfiniteBox>("InfiniteBox");
        Add<Globals>("Globals");
        Add<Calenda>("Calenda");
        Add<CoroutineRunner>("ThisIsReallyDumb");
        Add<GodpowersManager>("GodpowersManager");
        var buildings = Obj("Buildings");

        var cam = MainCamera();
        // Over the middle of the planet, behind the agents drawn at z -398.93 (AgentView).
        cam.transform.position = new Vector3(100, 100, -410);
        cam.gameObject.AddComponent<Playa>().tilemap = map.tilemap;
        cam.gameObject.AddComponent<LightOverlay>().cam = cam;
        Add<LightEngine>("LightEngine");
        var modes = Add<RenderModeSystem>("RenderModeSystem");
        modes.shortTilemap = map.tilemap;
        modes.oceanTilemap = ocean;
        modes.bitchballs = map.farPlanetSprite.gameObject;
        modes.buildingsRoot = buildings;
        modes.CoolAssBackground = Obj("Background");
        // Switching by zoom is on: started in far mode, the view goes to the near map at once. Zoomed
        // out past 30 (Playa stops at 40) the far view shows the nations' territory (NationGrid).
        modes.testy = true;
        modes.farModeZoom = 30;
        Add<Nature>("Nature");
        Add<CommanderVisualizer>("CommanderVisualizer");
        Add<DebugMenu>("DebugMenu");
        Add<AgentDebugOverlay>("AgentDebugOverlay").mainCamera = cam;
        Add<Discord>("Discord");

        var nationGrid = Add<NationGrid>("NationGrid");
        nationGrid.nationTilemap = nationTiles;
        // The territory tile asset has its colour unlocked, so claimed cells take the nation's tint.
        var territory = ScriptableObject.CreateInstance<Tile>();
        territory.flags = TileFlags.None;
        nationGrid.nomanslandTile = territory;

        var canvas = Canvas().transform;

        // The tab bar: a tab button and a content container for each tab, a CoolButton for each button.
        var tabs = Add<Tabs>("Tabs", canvas);
        // The bar at the top right; its content panel waits off screen to the right and slides in.
        tabs.tabButtonPanel = Ui("TabButtons", canvas);
        tabs.tabButtonPanel.localPosition = new Vector3(860, 490);
        tabs.tabContentRoot = tabs.tabContentPanel = Ui("TabContent", canvas);
        tabs.tabContentPanel.sizeDelta = new Vector2(500, 400);
        tabs.tabContentPanel.localPosition = new Vector3(1210, 240);
        tabs.tabContainerPrefab = UiPrefab("TabContainer");
        Ui("Panel", Ui("Panel", tabs.tabContainerPrefab.transform));
        var tabButton = UiPrefab("TabButton");
        tabButton.AddComponent<Image>();
        tabButton.AddComponent<Button>();
        tabButton.AddComponent<TooltipTarget>();
        Ui("Image", tabButton.transform).gameObject.AddComponent<Image>();
        tabs.tabButtonPrefab = tabButton;
        var coolButton = UiPrefab("CoolButton");
        coolButton.AddComponent<Image>();
        tabs.buttonPrefab = coolButton.AddComponent<Button>();
        coolButton.AddComponent<TooltipTarget>();
        // Toggles such as "wars" and "rebellions" start on.
        coolButton.AddComponent<CoolButton>().isToggled = true;
        Ui("Icon", Ui("Image", coolButton.transform)).gameObject.AddComponent<Image>();

        var power = Add<GodPowerUI>("GodPowerUI", canvas);
        power.panel = Ui("GodPowerPanel", power.transform);
        power.nameText = Text("GodPowerName", power.panel);
        power.closeButton = Button("GodPowerClose", power.panel, "X");
        power.brushButton = Button("GodPowerBrush", power.panel, "Brush");

        var calendar = Add<CalendaUI>("CalendaUI", canvas);
        Set(calendar, "dayBarFill", Ui("DayBar", calendar.transform).gameObject.AddComponent<Image>());
        Set(calendar, "dateText", Text("Date", calendar.transform));

        var events = Add<EventUI>("EventUI", canvas);
        Set(events, "contentParent", Ui("Events", events.transform));
        var eventEntry = UiPrefab("Event");
        Text("Text", eventEntry.transform);
        Set(events, "eventPrefab", eventEntry);

        var nationUi = Add<NationUI>("NationUI", canvas);
        nationUi.canvas = canvas.GetComponent<Canvas>();
        var plate = UiPrefab("Nameplate");
        Text("Name", plate.transform);
        nationUi.nameplatePrefab = plate.AddComponent<NationNameplate>();

        var quick = Ui("AgentQuickMenu", canvas).gameObject.AddComponent<AgentQuickMenu>();
        var qpanel = Ui("QuickPanel", quick.transform);
        quick.mainVisualPanel = qpanel.gameObject;
        quick.panelRect = qpanel;
        quick.agentNameText = Text("AgentName", qpanel);
        quick.activityText = Text("Activity", qpanel);
        quick.ass = Text("Emotion", qpanel);
        quick.cameraPanel = Ui("AgentCamera", qpanel).gameObject.AddComponent<RawImage>();
        quick.healthFill = Ui("HealthFill", qpanel).gameObject.AddComponent<Image>();
        quick.healthText = Text("Health", qpanel);
        Button("OpenAgent", qpanel, "Open").onClick.AddPersistentListener(quick.OpenFullAgentWindow);
        Button("CenterAgent", qpanel, "Center").onClick.AddPersistentListener(quick.centa);

        TooltipBox(null);

        // The windows, closed; each has its own Close button. Windows keeps itself across loads, so
        // they are under it.
        var windows = Canvas("Windows").gameObject.AddComponent<Windows>();
        windows.tabs = tabs;
        var font = ScriptableObject.CreateInstance<TMP_FontAsset>();
        Window OpenWindow(string id)
        {
            var window = Ui(id + "Window", windows.transform).gameObject.AddComponent<Window>();
            window.id = id;
            window.gameObject.SetActive(false);
            Button("Close", window.transform, "Close").onClick.AddPersistentListener(window.Close);
            windows.windows.Add(window);
            return window;
        }
        OpenWindow("exit");
        var brushes = OpenWindow("brushes").transform;
        foreach (int size in new[] { 1, 2, 3, 4 })
            Button("Brush" + size, brushes, size.ToString()).onClick.AddPersistentListener(() => GodpowersManager.Instance.SetBrushSize(size));

        var agent = OpenWindow("agent").gameObject.AddComponent<AgentWindow>();
        foreach (var f in new[] { "agentArtifactName", "agentAge", "activity", "fame", "hp", "lvl", "kids", "kills" })
            typeof(AgentWindow).GetField(f).SetValue(agent, Text(f, agent.transform));
        // The name is the text of an input field; ending an edit renames the agent.
        var nameField = Ui("NameField", agent.transform).gameObject.AddComponent<TMP_InputField>();
        agent.agentName = nameField.textComponent = Text("agentName", nameField.transform);
        nameField.onEndEdit.AddListener(agent.OnNameEdited);
        agent.agentImage = Ui("AgentImage", agent.transform).gameObject.AddComponent<Image>();
        agent.inventoryPanel = Ui("Inventory", agent.transform);
        agent.bodyPanel = Ui("Body", agent.transform);
        agent.brainPanel = Ui("Brain", agent.transform);
        agent.attitudePanel = Ui("Attitude", agent.transform);
        agent.chaosPanel = Ui("Chaos", agent.transform);
        agent.traitButtonPrefab = TraitButton<AgentTraitButton>("AgentTrait");
        agent.defaultFont = font;
        agent.metaRow = Ui("Meta", agent.transform).gameObject.AddComponent<DynamicMetaRow>();
        Text("Text", agent.metaRow.transform);

        // The species panel sits in the agent window and shows the agent's species.
        var species = Ui("Species", agent.transform).gameObject.AddComponent<SpeciesWindow>();
        species.creationDate = Text("CreationDate", species.transform);
        species.memberCount = Text("Members", species.transform);
        species.bodyPanel = Ui("Body", species.transform);
        species.brainPanel = Ui("Brain", species.transform);
        species.attitudePanel = Ui("Attitude", species.transform);
        species.chaosPanel = Ui("Chaos", species.transform);
        species.dnaPanel = Ui("DNA", species.transform);
        species.traitButtonPrefab = TraitButton<SpeciesTraitButton>("SpeciesTrait");

        var nation = OpenWindow("nation").gameObject.AddComponent<NationWindow>();
        foreach (var f in new[] { "nationName", "primarySpeciesText", "leaderNameText", "totalProvincesText", "totalPopulationText", "warStatusText" })
            typeof(NationWindow).GetField(f).SetValue(nation, Text(f, nation.transform));
        nation.nationColorBanner = Ui("Banner", nation.transform).gameObject.AddComponent<Image>();
        nation.defaultFont = font;
        nation.provincePanel = Ui("Provinces", nation.transform);
        nation.provinceButtonPrefab = ButtonPrefab("ProvinceButton");

        var province = OpenWindow("province").gameObject.AddComponent<ProvinceWindow>();
        foreach (var f in new[] { "provinceName", "nationNameText", "populationCountText", "claimedTilesText", "structuresStatusText" })
            typeof(ProvinceWindow).GetField(f).SetValue(province, Text(f, province.transform));
        province.inventoryPanel = Ui("Inventory", province.transform);
        province.defaultFont = font;

        var building = OpenWindow("building").gameObject.AddComponent<BuildingWindow>();
        building.buildingName = Text("BuildingName", building.transform);
        building.descriptionText = Text("Description", building.transform);
        building.buildingImage = Ui("BuildingImage", building.transform).gameObject.AddComponent<Image>();
    }

    static Tilemap WorldTilemap(string name, Transform grid)
    {
        var tilemap = Add<Tilemap>(name, grid);
        tilemap.gameObject.AddComponent<TilemapRenderer>();
        return tilemap;
    }

    /// <summary>A trait button prefab: Image, Button, tooltip and a label.</summary>
    static T TraitButton<T>(string name) where T : Component
    {
        var prefab = ButtonPrefab(name);
        prefab.AddComponent<TooltipTarget>();
        return prefab.AddComponent<T>();
    }
}
