/*
 * Shared enums and plain value structs for the data model, covering AI intents, traits, eras,
 * buildings, items, production and construction orders, and save records. The structs only bundle
 * fields and have no behavior, and the save structs use integer ids with float values.
 */
using System;
using ProceduralLore;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;

namespace ProceduralLore { }

/// <summary>
/// DataModel 内の共通Enum・構造体定義
/// </summary>
public enum GameState {
    Active, Inactive
}


public enum AIIntentType {
    None,       // 待機中・保留中
    Attack,     // 武力行使して他国に攻め込む
    Mate,       // 交配相手を探す
    CutTree,    // 資源の伐採（草刈り含む）
    Wander,     // 散歩して気を紛らわす
    Talk,
    Sleep,      // 休息する
    Eat,        // 食べる
    Relax,      // アイドル時間の行動パターン
    Play,
}

/// <summary>
/// An intent holds its type plus a position, an agent target, or both; priority is a float that
/// nothing in this struct bounds.
/// </summary>
public struct AIIntent {
    public AIIntentType type;
    public Vector3 target;
    public Agent targetAgent;
    public float priority;
    public AIBehavior sourceBehavior;
}

public enum Gender {
    Male,    // 男
    Female   // 女
}

[Serializable]
public struct BiomeResourceCost {
    public string resourceId;
    public int amount;
}

public enum GameRenderMode {
    ShortMode,
    FarMode,
}

public enum SpeciesTraitCategory {
    Body,        // 種族差なのにBodyと記載なのは基底クラスと名前被りしていたため。
    Brain,       // 脳機能関連
    Attitude,    // 攻撃性
    Chaos,       // カオス性
    DNA
}

public enum AgentTraitCategory {
    Body,
    Brain,
    Attitude,
    Chaos
}

// ==============================================================================
// Era（時代背景）
// ==============================================================================
public enum Era {
    Stone,      // 石器時代
    /// <summary>
    /// PreAgricultural shares Stone's value, so the two compare equal, and one switch cannot list
    /// both as case labels.
    /// </summary>
    PreAgricultural = Stone,
    Medieval,   // 中世（剣・魔法）
    Modern
}

public enum BuildingCategory {
    Home,
    Commercial,
    Production,
    Military
}

/// <summary>
/// 統計タイプ
/// </summary>
public enum StatType {
    Int, Float, String
}

// アイテムタイプ
public enum ItemType { Weapon, Resource, Armor, Food, Currency }

public struct ProductionOrder {
    public ItemArtifact item;       // 作る物
    public BuildingInstance building; // 作る場所（とレシピ）
}

public struct ConstructionOrder {
    public BuildingArtifact building;
    public Vector3 position;
    public Agent requester;
}

public enum WarSide { Attacker, Defender }

/// <summary>
/// Stores one relation value between two nations identified by their ids.
/// </summary>
[Serializable]
public struct RelationshipSaveData {
    public int nationIdA;
    public int nationIdB;
    public float relationValue;
}


[Serializable]
public struct ProvinceUnrestSaveData {
    public int provinceRefId;
    public float unrestValue;
}
