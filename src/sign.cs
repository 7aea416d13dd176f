/*
 * Turns a level element and the movement, revive and layout components beneath it into a JSON
 * string. serializeSignConfig reads the local transform and a revive flag and collects the
 * component lists from its children. The signConfig constructor then asks each component to
 * serialize itself against this transform and joins the results with "|" into string fields. On
 * the way back, DeserializeSignConfig parses the JSON, and each Get method splits its field on
 * "|", skips empty pieces and parses each piece as its own config type.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
public class sign : MonoBehaviour
{
    public string id;
    public string signConfig;
    public string serializeSignConfig()
    {
        Revive revive = GetComponent<Revive>();
        // The flag is true only when a Revive sits on this object itself and its isEnable is set;
        // a missing component gives false.
        bool Revive_IsEnable = revive && revive.isEnable;
        Vector3 pos = transform.localPosition;
        Vector3 rot = transform.localEulerAngles;
        Vector3 sca = transform.localScale;
        List<ImoveRight> imoveRightConfig = getImoveRightConfigs();
        List<ImoveUp> imoveUpConfig = getImoveUpConfigs();
        List<TriggerMoveRight> triggerMoveRightConfig = getTriggerMoveRightConfig();
        List<TriggerMoveUp> triggerMoveUpConfig = getTriggerMoveUpConfig();
        List<Revive> revives = getRevives();
        List<layout> layouts = getLayouts();
        var config = new signConfig(transform, pos, rot, transform.localScale, id, Revive_IsEnable, imoveRightConfig, imoveUpConfig, triggerMoveRightConfig, triggerMoveUpConfig,
            revives, layouts);
        // JsonUtility writes fields only, so the joined strings and vectors are stored, while the
        // array properties of signConfig are rebuilt from those strings when read.
        return JsonUtility.ToJson(config);
    }

    List<TriggerMoveUp> getTriggerMoveUpConfig()
    {
        // GetComponentsInChildren also returns components on this object itself, and by default it
        // skips inactive children.
        return new List<TriggerMoveUp>(transform.GetComponentsInChildren<TriggerMoveUp>());

    }

    List<ImoveUp> getImoveUpConfigs()
    {
        return new List<ImoveUp>(transform.GetComponentsInChildren<ImoveUp>());

    }

    List<TriggerMoveRight> getTriggerMoveRightConfig()
    {
        return new List<TriggerMoveRight>(transform.GetComponentsInChildren<TriggerMoveRight>());
    }

    List<ImoveRight> getImoveRightConfigs()
    {
        return new List<ImoveRight>(transform.GetComponentsInChildren<ImoveRight>());

    }

    public List<Revive> getRevives()
    {
        return new List<Revive>(transform.GetComponentsInChildren<Revive>());
    }
    public List<layout> getLayouts()
    {
        return new List<layout>(transform.GetComponentsInChildren<layout>());
    }
    public signConfig DeserializeSignConfig(string signConfig)
    {
        return JsonUtility.FromJson<signConfig>(signConfig);
    }
    public bool isRevive()
    {
        // Only this object is checked, not its children, unlike getRevives.
        return GetComponent<Revive>() != null;
    }
}
[Serializable]
public class signConfig
{
    public Vector3 posi, rota, scal;
    public string id;
    public bool Revive_IsEnable;
    public string imoveRightConfigs;
    public string imoveUpConfigs;
    public string triggerMoveRightConfigs;
    public string triggerMoveUpConfigs;
    public string revivesConfigs;
    public string layoutConfigs;
    public string shellsConfigs;
    public string ropeSlefMovementConfigs;
    public Transform sign;



    /// <summary>
    /// With this constructor every joined string stays null, so each Get method returns null
    /// instead of an empty array.
    /// </summary>
    public signConfig() { }
    public signConfig(Transform transform, Vector3 pos, Vector3 rot, Vector3 sca, string id, bool Revive_IsEnable, List<ImoveRight> imoveRight, List<ImoveUp> imoveUp
        , List<TriggerMoveRight> triggerMoveRightConfigs, List<TriggerMoveUp> triggerMoveUpConfigs, List<Revive> revives, List<layout> layouts
        )
    {
        // The transform must be assigned before the Init calls below, because each component
        // serializes itself against this.sign.
        sign = transform;
        posi = pos;
        rota = rot;
        scal = sca;
        this.id = id;
        this.Revive_IsEnable = Revive_IsEnable;
        InitImoveRightConfig(imoveRight);
        InitImoveUpConfig(imoveUp);
        InitTriggerMoveRightConfig(triggerMoveRightConfigs);
        InitTriggerMoveUpConfig(triggerMoveUpConfigs);
        InitReviveConfig(revives);
        InitLayoutConfig(layouts);
    }
    /// <summary>
    /// Each read parses the stored string again and returns a new array, so callers should keep the
    /// result rather than read the property repeatedly.
    /// </summary>
    public ImoveRightConfig[] imoveRights
    {
        get => GetImoveRightConfigs();
    }

    public ImoveUpConfig[] imoveUps
    {
        get => GetImoveUpConfigs();
    }
    public TriggerMoveUpConfig[] triggerMoveUps
    {
        get => GetTriggerMoveUpConfigs();
    }
    public TriggerMoveRightConfig[] triggerMoveRights
    {
        get => GetTriggerMoveRightConfigs();
    }

    public ReviveConfig[] revives
    {
        get => GetRevives();
    }
    public layoutConfig[] layouts
    {
        get => GetLayoutConfigs();
    }

    public shellConfig[] shells
    {
        get => GetShellConfig();
    }
    public ropeSelfMovementControlConfig[] ropeSlefMovements
    {
        get => GetRopeSelfMovementControlConfig();
    }
    void InitLayoutConfig(List<layout> layouts)
    {
        // For a null or empty list the field stays null, and GetLayoutConfigs then returns null
        // rather than an empty array.
        if (layouts != null && layouts.Count > 0)
        {
            foreach (var layout in layouts)
            {
                // The field starts as null, and null joined with "|" gives "|". Two layouts A and
                // B therefore produce "|A|B", which later splits into "", "A" and "B".
                layoutConfigs = layoutConfigs + "|" + layout.serialize();
            }
        }
    }

    public shellConfig[] GetShellConfig()
    {
        // Null means nothing was recorded. A non-null field always yields an array, possibly
        // empty.
        if (shellsConfigs == null)
            return null;
        string[] data = shellsConfigs.Split('|');
        List<shellConfig> configs = new List<shellConfig>();
        foreach (string d in data)
        {
            // Empty pieces, such as the one before the leading "|", are skipped. A "|" inside any
            // record's own JSON would split it, so records must not contain that character.
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<shellConfig>(d));
        }
        return configs.ToArray();
    }
    public ropeSelfMovementControlConfig[] GetRopeSelfMovementControlConfig()
    {
        if (ropeSlefMovementConfigs == null)
            return null;
        string[] data = ropeSlefMovementConfigs.Split('|');
        List<ropeSelfMovementControlConfig> configs = new List<ropeSelfMovementControlConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<ropeSelfMovementControlConfig>(d));
        }
        return configs.ToArray();
    }
    public layoutConfig[] GetLayoutConfigs()
    {
        if (layoutConfigs == null)
            return null;
        string[] data = layoutConfigs.Split('|');
        List<layoutConfig> configs = new List<layoutConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<layoutConfig>(d));
        }
        return configs.ToArray();
    }
    void InitReviveConfig(List<Revive> revives)
    {
        if (revives != null && revives.Count > 0)
        {
            foreach (var revive in revives)
            {
                // Revives are passed the sign's transform, presumably so their data can be taken
                // relative to it, in the same way as the movement components below.
                revivesConfigs = revivesConfigs + "|" + revive.serialize(this.sign);
            }
        }

    }

    void InitTriggerMoveUpConfig(List<TriggerMoveUp> triggerMoveUps)
    {
        if (triggerMoveUps != null && triggerMoveUps.Count > 0)
        {
            foreach (var imr in triggerMoveUps)
            {
                triggerMoveUpConfigs = triggerMoveUpConfigs + "|" + imr.serialize(this.sign);
            }
        }
    }
    void InitTriggerMoveRightConfig(List<TriggerMoveRight> triggerMoveRights)
    {
        if (triggerMoveRights != null && triggerMoveRights.Count > 0)
        {
            foreach (var imr in triggerMoveRights)
            {
                triggerMoveRightConfigs = triggerMoveRightConfigs + "|" + imr.serialize(this.sign);
            }
        }
    }
    void InitImoveUpConfig(List<ImoveUp> imoveUps)
    {
        if (imoveUps != null && imoveUps.Count > 0)
        {
            foreach (var imr in imoveUps)
            {
                imoveUpConfigs = imoveUpConfigs + "|" + imr.serialize(this.sign);
            }
        }
    }

    void InitImoveRightConfig(List<ImoveRight> imoveRights)
    {
        if (imoveRights != null && imoveRights.Count > 0)
        {
            foreach (var imr in imoveRights)
            {
                imoveRightConfigs = imoveRightConfigs + "|" + imr.serialize(this.sign);
            }
        }
    }

    /// <summary>
    /// Same split-and-parse scheme as the other getters: "|A|B" yields two ImoveRightConfig entries
    /// parsed from A and B.
    /// </summary>
    public ImoveRightConfig[] GetImoveRightConfigs()
    {
        if (imoveRightConfigs == null)
            return null;
        string[] data = imoveRightConfigs.Split('|');
        List<ImoveRightConfig> configs = new List<ImoveRightConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<ImoveRightConfig>(d));
        }
        return configs.ToArray();
    }
    public ImoveUpConfig[] GetImoveUpConfigs()
    {
        if (imoveUpConfigs == null)
            return null;
        string[] data = imoveUpConfigs.Split('|');
        List<ImoveUpConfig> configs = new List<ImoveUpConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<ImoveUpConfig>(d));
        }
        return configs.ToArray();
    }

    public TriggerMoveUpConfig[] GetTriggerMoveUpConfigs()
    {
        if (triggerMoveUpConfigs == null)
            return null;
        string[] data = triggerMoveUpConfigs.Split('|');
        List<TriggerMoveUpConfig> configs = new List<TriggerMoveUpConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<TriggerMoveUpConfig>(d));
        }
        return configs.ToArray();
    }
    public TriggerMoveRightConfig[] GetTriggerMoveRightConfigs()
    {
        if (triggerMoveRightConfigs == null)
            return null;
        string[] data = triggerMoveRightConfigs.Split('|');
        List<TriggerMoveRightConfig> configs = new List<TriggerMoveRightConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<TriggerMoveRightConfig>(d));
        }
        return configs.ToArray();
    }

    public ReviveConfig[] GetRevives()
    {
        if (revivesConfigs == null)
            return null;
        string[] data = revivesConfigs.Split('|');
        List<ReviveConfig> configs = new List<ReviveConfig>();
        foreach (string d in data)
        {
            if (d.Length > 0)
                configs.Add(JsonUtility.FromJson<ReviveConfig>(d));
        }
        return configs.ToArray();
    }


}
