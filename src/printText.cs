/*
 * Types a message into a Text letter by letter while its audio plays. addPrintData fills a list,
 * showAll picks a random entry and starts the typing coroutine, printTextFinish speeds up the
 * rest, and showAllIMM or hide cut it short. When typing ends it waits 0.2 s and notifies Lua.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class printText : SingletonMono<printText>
{
    private List<printdata> printdatas = new List<printdata>();
    private Text text;
    private SoundInfo soundInfo;
    private bool printFinish = false;

    /// <summary>
    /// Index of the last random pick. showAllIMM shows that entry, or the first one if no pick has
    /// happened yet.
    /// </summary>
    private int index_R = 0;

    protected override void Awake()
    {
        base.Awake();
        text = GetComponent<Text>();
    }

    void OnEnable()
    {
    }

    public void hide()
    {
        if (soundInfo != null && soundInfo.mAudioSource)
        {
            soundInfo.mAudioSource.Stop();
        }
        // Stopping the coroutines also skips the Lua call at the end of typing.
        StopAllCoroutines();
        text.text = string.Empty;
    }

    public void showAll()
    {
        StopAllCoroutines();
        printdata _printdata = getRandom();
        StartCoroutine(showTexts(_printdata.message, _printdata.audioName));
    }

    public void showAllIMM()
    {
        StopAllCoroutines();

        text.text = printdatas[index_R].message;
    }

    public void addPrintData(string audioName, string message)
    {
        printdatas.Add(new printdata { audioName = audioName, message = message });
    }

    public printdata getRandom()
    {
        // Random.Range with ints excludes the upper bound, so the pick runs from 0 to Count - 1.
        // The list must not be empty.
        int randomIndex = UnityEngine.Random.Range(0, printdatas.Count);

        index_R = randomIndex;

        Debug.LogError(index_R);
        return printdatas[randomIndex];
    }

    System.Collections.IEnumerator showTexts(string message, string audioName)
    {
        char[] chars = message.ToCharArray();
        string context = string.Empty;
        int index = 0;

        soundInfo = SoundManager.Instance.PlaySound(audioName);
        // Reset for each message so that an earlier finish request does not skip this one.
        printFinish = false;

        while (index < chars.Length)
        {
            context += chars[index];
            text.text = context;
            index++;
            // After printTextFinish each remaining letter waits only a frame. Otherwise a
            // three-letter message takes about 0.3 s before the final 0.2 s pause.
            yield return new WaitForSeconds(printFinish ? 0 : 0.1f);
        }
        yield return new WaitForSeconds(0.2f);
        LuaManager.Instance.CallFunction("GameLoseModule.EnableTip_text");
    }

    public void printTextFinish()
    {
        printFinish = true;
    }

    public void Update()
    {
    }

    private void OnDisable()
    {
    }
}


public class printdata
{
    public string audioName;
    public string message;
}
