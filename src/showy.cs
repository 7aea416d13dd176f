/*
 * While the player is inside this object's trigger, spawns decorative icons that are thrown to the
 * left. The Start coroutine wakes every 2 to 3.5 seconds and spawns one copy of the "showIcon"
 * child with a random sprite. About half the time it also spawns a rainbow copy 0.2 seconds later.
 * The trigger enter and exit handlers set and clear the ball reference that gates spawning.
 */
using System.Collections;
using UnityEngine;
public class showy : MonoBehaviour
{
    public Sprite[] sprites;
    ball ball;
    public Sprite caihong;
    IEnumerator Start()
    {
        while (true)
        {
            // The float overload returns a random delay anywhere from 2 to 3.5 seconds.
            yield return new WaitForSeconds(Random.Range(2f, 3.5f));
            // With no player inside, the loop keeps waiting without spawning, so the coroutine
            // never ends.
            if (!ball)
                continue;
            instanShowy();
            // A roll above 0.5 adds the rainbow, which happens about half the time.
            if (UnityEngine.Random.Range(0f, 1f) > 0.5f)
            {
                yield return new WaitForSeconds(0.2f);
                instanCaiHong();
            }
        }
    }
    void instanShowy()
    {
        var icon = Instantiate(DisplayUtil.GetChild(gameObject,"showIcon"));
        SpriteRenderer spriteRenderer = icon.GetComponent<SpriteRenderer>();
        // The int overload excludes its upper bound, so the index is always valid; sprites must
        // hold at least one entry.
        spriteRenderer.sprite = sprites[Random.Range(0, sprites.Length)];
        // The rainbow uses -9, so it draws behind these icons at -8.
        spriteRenderer.sortingOrder = -8;
        icon.SetActive(true);
        // The copy has no parent, so setting its local position places it at this object's world
        // position.
        icon.transform.localPosition = transform.position;
        Rigidbody2D rigidbody2D = icon.GetComponent<Rigidbody2D>();
        // The X force is negative, between 250 and 500 in size, pushing the icon left; the Y force
        // of 100 to 200 lifts it.
        Vector3 forceVector = new Vector3(Random.Range(-250, -500), Random.Range(100, 200), 0);
        rigidbody2D.AddForce(forceVector);
    }
    void instanCaiHong()
    {
        var icon = Instantiate(DisplayUtil.GetChild(gameObject, "showIcon"));
        SpriteRenderer spriteRenderer = icon.GetComponent<SpriteRenderer>();
        spriteRenderer.sprite = caihong;
        spriteRenderer.sortingOrder = -9;
        icon.SetActive(true);
        icon.transform.localPosition = transform.position;
        Rigidbody2D rigidbody2D = icon.GetComponent<Rigidbody2D>();
        Vector3 forceVector = new Vector3(Random.Range(-250, -500), Random.Range(100, 200), 0);
        rigidbody2D.AddForce(forceVector);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            ball = collision.gameObject.GetComponent<ball>();
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision != null && collision.gameObject && collision.gameObject.layer == LayerMask.NameToLayer("Player"))
        {
            // Leaving the trigger always ends with ball set to null, which stops spawning on the
            // next wake.
            ball = collision.gameObject.GetComponent<ball>();
            if (ball)
            {
                ball = null;
            }

        }
    }
}
