/*
 * Draws two IMGUI windows above each living, on-screen agent: one with its activity, AI intent,
 * health and speed, and one with its need values. OnGUI walks the agent registry on every GUI pass
 * and projects each agent to screen space. The draw methods only read the agent's blackboard,
 * stats and needs.
 */
using UnityEngine;

public class AgentDebugOverlay : MonoBehaviour
{
    public Camera mainCamera;
    public Vector2 windowSize = new Vector2(140, 70);
    /// <summary>
    /// With the default window width of 140, this leaves a 10-pixel gap between the two windows.
    /// </summary>
    public float needsWindowOffsetX = 150f; // horizontal offset for needs window
    public static bool debugMode = true;

    void Awake()
    {
        // An inspector-assigned camera is kept; the main camera is used only when none is set.
        if (mainCamera == null) mainCamera = Camera.main;
    }

    void OnGUI()
    {
        // The overlay stays off while the debug menu's toggle is cleared or the agent registry is not
        // yet set up.
        if (!DebugMenu.ShowAgentOverlay || InfiniteBox.Instance.Agents == null) return;

        foreach (var agent in InfiniteBox.Instance.Agents.GetAllAgents())
        {
            if (agent == null || agent.IsDead) continue;

            Vector3 screenPos = mainCamera.WorldToScreenPoint(agent.position);
            // A negative depth means the agent is behind the camera, where the projected x and y
            // are meaningless.
            if (screenPos.z < 0) continue;

            // Screen space has its origin at the bottom left, but GUI rectangles use the top left,
            // so y is flipped; for example, y 200 on a 600-pixel screen becomes 400.
            screenPos.y = Screen.height - screenPos.y;

            // Centres the window horizontally on the agent and puts its bottom edge at the agent's
            // screen point, so the window floats just above the agent.
            Rect mainWindowRect = new Rect(
                screenPos.x - windowSize.x * 0.5f,
                screenPos.y - windowSize.y,
                windowSize.x, windowSize.y
            );

            GUI.Window(agent.GetHashCode(), mainWindowRect, (id) => DrawMainWindow(agent),
                agent.Artifact.displayName);

            // Needs window (offset to the right)
            Rect needsWindowRect = new Rect(
                screenPos.x - windowSize.x * 0.5f + needsWindowOffsetX,
                screenPos.y - windowSize.y,
                windowSize.x, windowSize.y
            );
            // Adding 9999 to the hash gives the needs window an id different from the main window
            // of the same agent.
            GUI.Window(agent.GetHashCode() + 9999, needsWindowRect, (id) => DrawNeedsWindow(agent),
                "NEEDS");
        }
    }

    void DrawMainWindow(Agent agent)
    {
        GUIStyle style = new GUIStyle(GUI.skin.label) { fontSize = 11, wordWrap = true };

        // Activity
        GUILayout.Label($"ACT: {AIActivity.Get(agent)}", style);

        // AI
        AIIntent intent;
        if (agent.blackboard.TryGet("intent", out intent) && intent.type != AIIntentType.None)
        {
            GUILayout.Label($"AI: {intent.type}", style);
            // A zero vector is treated as no target, so an intent aimed exactly at the world
            // origin shows no target line.
            if (intent.target != Vector3.zero)
                GUILayout.Label($"→ {intent.target}", style);
            GUILayout.Label($"P: {intent.priority:F1}", style);
        }
        else
        {
            GUILayout.Label("AI: <idle>", style);
        }

        // Health
        GUILayout.Label($"HP: {agent.currentHealth}/{agent.Artifact.stats.GetInt("health")}", style);

        // Speed
        GUILayout.Label($"SPD: {agent.currentSpeed:F1}", style);
    }

    void DrawNeedsWindow(Agent agent)
    {
        GUIStyle style = new GUIStyle(GUI.skin.label) { fontSize = 11, wordWrap = true };

        GUILayout.Label($"Fatigue: {agent.needs.fatigue:F1}", style);
        GUILayout.Label($"Hunger: {agent.needs.hunger:F1}", style);
        GUILayout.Label($"Stress: {agent.needs.stress:F1}", style);
        GUILayout.Label($"Boredom: {agent.needs.boredom:F1}", style);
        GUILayout.Label($"Lust: {agent.needs.lust:F1}", style);
    }
}
