/*
 * A SingletonMono scene singleton exposing a Refresh entry point that takes a ChapterItemConfig.
 */
using UnityEngine;

public class LevelGeneration : SingletonMono<LevelGeneration>
{
    
    public void Refresh(ChapterItemConfig chapterItemConfig)
    {
    }
}
