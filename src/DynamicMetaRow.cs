using TMPro;
using UnityEngine;

/// <summary>
/// The agent window's row of the agent's numbers: age, health and children.
/// </summary>
public class DynamicMetaRow : MonoBehaviour
{
    public void SetAgentMetas(Agent agent)
    {
        GetComponentInChildren<TMP_Text>().text =
            $"Age {Mathf.FloorToInt(agent.Age)}   HP {agent.currentHealth}/{agent.stats.GetInt("health")}   Kids {agent.children.Count}";
    }
}
