using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// No per-tick allocations, single write to blackboard, CoreBehavior evaluated first.
/// </summary>
public class AIController
{
    readonly Agent _agent;
    /// <summary>
    /// An owned list; AddBehaviors and RemoveBehavior change only this copy.
    /// </summary>
    readonly List<AIBehavior> _behaviors; // Owned copy, no alloc in Tick
    const float TieBreakJitter = 0f;

    public AIController(Agent agent, List<AIBehavior> behaviors)
    {
        _agent = agent;
        // Copy to avoid reference to shared list that could be modified, and each behaviour so its state is this agent's
        _behaviors = new List<AIBehavior>(behaviors.Count);
        for (int i = 0; i < behaviors.Count; i++)
            _behaviors.Add(behaviors[i].Copy());
    }

    public void AddBehaviors(List<AIBehavior> extra)
    {
        foreach (var b in extra)
            _behaviors.Add(b.Copy());
    }

    public void RemoveBehavior(AIBehavior behavior)
    {
        _behaviors.Remove(_behaviors.Find(b => b.original == behavior));
    }

    public void Tick(float deltaTime)
    {
        // A sleeping agent with a stored Sleep intent skips all evaluation, so no behaviour can
        // interrupt sleep from here.
        if (_agent.sleeping &&
            _agent.blackboard.TryGet("intent", out AIIntent stored) &&
            stored.type == AIIntentType.Sleep)
            return;

        if (_agent.blackboard.TryGet("intent", out AIIntent currentIntent))
        {
            // Drops the stored intent when its source behaviour is disabled in DebugMenu.
            if (currentIntent.sourceBehavior != null && !DebugMenu.IsBehaviorAllowed(currentIntent.sourceBehavior))
            {
                _agent.blackboard.Remove("intent");
            }
        }

        // Local variable, no class-level mutation
        AIIntent? bestIntent = null;
        float bestScore = float.MinValue;

        // CoreBehavior is evaluated first
        var coreBehavior = _behaviors.Find(b => b is CoreBehavior);
        // The core score becomes the bar; later behaviours must beat it strictly, so ties go to
        // the core.
        if (coreBehavior != null && DebugMenu.IsBehaviorAllowed(coreBehavior))
        {
            var coreIntent = coreBehavior.ProposeIntent(_agent, deltaTime);
            if (coreIntent.HasValue)
            {
                // Tie-break jitter (small, no rand spam)
                float jitter = UnityEngine.Random.Range(0f, TieBreakJitter);
                float score = coreIntent.Value.priority + jitter;
                bestScore = score;
                // The core intent gets no sourceBehavior, so the DebugMenu check above never drops
                // it.
                bestIntent = coreIntent;
            }
        }

        for (int i = 0; i < _behaviors.Count; i++)
        {
            var b = _behaviors[i];
            if (b is CoreBehavior) continue; // Already processed
            if (!DebugMenu.IsBehaviorAllowed(b)) continue;

            var intent = b.ProposeIntent(_agent, deltaTime);

            if (intent == null) continue;

            // Tie-break jitter (no rand spam)
            float j = UnityEngine.Random.Range(0f, TieBreakJitter);
            float score1 = intent.Value.priority + j;

            // Mutate a copy, not the boxed intent
            var intentWithSource = intent.Value;
            intentWithSource.sourceBehavior = b;
            intent = intentWithSource;

            // Strict comparison: on equal scores the earlier behaviour in the list keeps the slot.
            if (score1 > bestScore)
            {
                bestScore = score1;
                bestIntent = intent;
            }
        }

        // Single write to blackboard per tick
        if (bestIntent != null)
            _agent.blackboard.Set("intent", bestIntent.Value);
        else
            _agent.blackboard.Set("intent", default(AIIntent));
    }
}
