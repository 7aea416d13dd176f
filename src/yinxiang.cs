/*
 * Ground piece that, on the first player landing, shows an effect and runs a timed attack sequence
 * under its grandparent object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class yinxiang : Ground {

    GameObject effect;
    Camera main;

    public override void Awake()
    {
        base.Awake();
        main = Camera.main;
    }
    public override void LandImpact(Collision2D collision)
    {
        base.LandImpact(collision);
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            ball ne = collision.gameObject.GetComponent<ball>();
            // effect is assigned only here, so once it is non-null, this component won't start the
            // sequence again.
            if (ne && !effect)
            {
                effect = DisplayUtil.GetChild(transform.parent.parent.gameObject, "PE_YINFUSpinny (UnityEngine.GameObject)", true);
                effect.gameObject.SetActive(true);
                StartCoroutine(IAttack());
            }
        }
    }

    /// <summary>
    /// Shows the mask for 0.59 s and hides it. Then clones the "tuoxie_attack" child under the
    /// grandparent and places the clone at the screen's left edge, at half height.
    /// </summary>
    IEnumerator IAttack()
    {
        GameObject mask = DisplayUtil.GetChild(transform.parent.parent.gameObject, "mask", true);
        mask.gameObject.SetActive(true);
        yield return new WaitForSeconds(0.59f);
        mask.gameObject.SetActive(false);
        var attack = Instantiate(DisplayUtil.GetChild(transform.parent.parent.gameObject, "tuoxie_attack", true), transform.parent.parent);
        attack.SetActive(true);
        attack.transform.position = main.ScreenToWorldPoint(new Vector3(0, (float)Screen.height * 0.5f));
    }
}
