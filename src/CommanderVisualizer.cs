/*
 * Draws a line each frame from every commander of a nation at war to its stored march target,
 * coloured by the commander's nation. Commanders are gathered fresh from each warring nation's
 * provinces. LineRenderers come from a pool that only grows, and lines not used this frame are
 * disabled rather than destroyed.
 */
using System.Collections.Generic;
using UnityEngine;

public class CommanderVisualizer : MonoBehaviour
{
    private List<LineRenderer> linePool = new();

    void Update()
    {
        var wars = InfiniteBox.Instance.Nations.activeWars;

        if (wars.Count == 0)
        {
            ClearLines();
            return;
        }

        List<Agent> commanders = new();

        foreach (var nation in InfiniteBox.Instance.Nations.nations)
        {
            bool atWar = wars.Exists(w => w.IsParticipant(nation));

            if (!atWar) continue;

            foreach (var province in nation.provinces)
            {
                foreach (var agent in province.population)
                {
                    if (agent == null) continue;
                    if (agent.profession?.id != "commander") continue;

                    commanders.Add(agent);
                }
            }
        }

        int index = 0;

        foreach (var commander in commanders)
        {
            if (!commander.blackboard.TryGet("commander_march_target", out Vector3 target))
                continue;

            // A zero vector counts as no target, and commanders within 0.5 units of their target
            // get no line.
            if (target == Vector3.zero)
                continue;

            float distance = Vector3.Distance(commander.position, target);
            if(distance < 0.5f)
                continue;

            var line = GetLine(index++);
            line.enabled = true;

            line.positionCount = 2;

            line.SetPosition(0, commander.position);
            line.SetPosition(1, target);

            Color c = Color.white;

            if (commander.province != null &&
                commander.province.nation != null)
            {
                c = commander.province.nation.color;
            }

            line.startColor = c;
            line.endColor = c;
        }

        // Disable unused lines
        for (int i = index; i < linePool.Count; i++)
        {
            linePool[i].enabled = false;
        }
    }

    private LineRenderer GetLine(int index)
    {
        // Creates as many lines as needed to reach index, so the pool never shrinks. Each new line
        // gets its own material, a 1.4-unit width and rounded caps.
        while (index >= linePool.Count)
        {
            var go = new GameObject("CommanderLine");
            go.transform.SetParent(transform);

            var line = go.AddComponent<LineRenderer>();
            line.material = new Material(Shader.Find("Sprites/Default"));
            line.startWidth = 1.4f;
            line.endWidth = 1.4f;
            line.numCapVertices = 5;
            line.useWorldSpace = true;

            linePool.Add(line);
        }

        return linePool[index];
    }

    private void ClearLines()
    {
        foreach (var line in linePool)
            line.enabled = false;
    }
}
