/*
 * Declares LockLevelData, a class with no members.
 */
using UnityEngine;

public class LockLevelData
{

}
