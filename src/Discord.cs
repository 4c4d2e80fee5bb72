/*
 * Publishes the game state to Discord Rich Presence from a single instance that survives scene
 * loads. Start records the launch time, creates and initializes the RPC client, and sends a first
 * presence. After that, Update rebuilds the presence every updateInterval seconds from the agent
 * and nation counts, the map's planet type and its planet artifact, and the godpower that is
 * currently selected. The client processes its pending messages every frame. On application quit
 * the presence is cleared and the client is disposed.
 */
using UnityEngine;
using DiscordRPC;
using MapGen;

/// <summary>
/// Manages the Discord Rich Presence integration.
/// Displays the current planet, and player status (Agents and Nations count) to Discord.
/// </summary>
public class Discord : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake. A second Discord object destroys itself, so only one client is ever
    /// created.
    /// </summary>
    public static Discord Instance;

    [SerializeField] private string applicationId = "YOUR_DISCORD_APPLICATION_ID";
    [SerializeField] private float updateInterval = 1f; // update every 1 seconds

    private DiscordRpcClient client;
    /// <summary>
    /// Captured once in Start, so the elapsed timer shown in Discord counts from launch, not from
    /// each update.
    /// </summary>
    private System.DateTime startTime;
    private float updateTimer;

    private void Awake()
    {
        if (Instance != null && Instance != this)
        {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        startTime = System.DateTime.UtcNow;
        client = new DiscordRpcClient(applicationId);
        client.Initialize();
        UpdatePresence();
    }

    private void Update()
    {
        // Null before Start has run and after OnApplicationQuit, which stops updates to a disposed
        // client.
        if (client == null) return;

        updateTimer += Time.deltaTime;
        if (updateTimer >= updateInterval)
        {
            // The timer is reset to zero, not reduced by the interval, so time beyond the interval
            // is dropped. With a 1 s interval and a frame landing at 1.3 s, the next update comes
            // 1 s later, not 0.7 s.
            updateTimer = 0f;
            UpdatePresence();
        }

        // Processes the client's queued messages on the main thread every frame, including frames
        // with no presence change.
        client.Invoke();
    }

    private void UpdatePresence()
    {
        // Stats
        int totalAgents = InfiniteBox.Instance.Agents != null ? InfiniteBox.Instance.Agents.GetAllAgents().Count : 0;
        int totalNations = InfiniteBox.Instance.Nations != null ? InfiniteBox.Instance.Nations.nations.Count : 0;
        int totalProvinces = 0;
        if (InfiniteBox.Instance.Nations != null)
        {
            foreach (var nation in InfiniteBox.Instance.Nations.nations)
            {
                totalProvinces += nation.provinces.Count;
            }
        }

        // Planet info
        string currentPlanet = MapGen.MapBox.instance != null ? MapGen.MapBox.instance.planetType : "Unknown World";
        // Without a map (a menu screen) there is no planet, as for the planet name above.
        PlanetArtifact planetArt = ArtifactManager.Instance != null && MapGen.MapBox.instance != null ? ArtifactManager.Instance.Get<PlanetArtifact>(MapGen.MapBox.instance.planetType) : null;
        // With a planet artifact named "Ice", this reads "On a Ice planet".
        string locationStr = planetArt != null ? $"On a {planetArt.planetName} planet" : $"On Unknown planet";

        // Active Godpower (Using X)
        if (GodpowersManager.Instance != null)
        {
            var active = GodpowersManager.Instance._activeGodpower;
            if (active != null)
            {
                // Falls back to the artifact id when the display name is blank. If both are blank,
                // no godpower text is appended.
                string godpname = !string.IsNullOrWhiteSpace(active.name) 
                    ? active.name 
                    : active.id;
                if (!string.IsNullOrWhiteSpace(godpname))
                {
                    locationStr += $" • Using {godpname}";
                }
            }
        }

        // With 12 agents and 3 nations, State reads "12 Agents | 3 Nations". The large image
        // tooltip shows the raw planet type.
        var presence = new RichPresence()
        {
            Details = locationStr,
            State = $"{totalAgents} Agents | {totalNations} Nations",
            Timestamps = new Timestamps(startTime),
            Assets = new Assets()
            {
                LargeImageKey = "w",
                LargeImageText = currentPlanet,
            }
        };

        client.SetPresence(presence);
    }

    private void OnApplicationQuit()
    {
        if (client != null)
        {
            client.ClearPresence();
            client.Dispose();
            // Nulling the client makes Update return early for any frames left before exit.
            client = null;
        }
    }
}
