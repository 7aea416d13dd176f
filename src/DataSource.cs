/*
 * Abstract MonoBehaviour base that both collection list data managers derive from.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class DataSource : MonoBehaviour
{

    protected DataSource()
    {
    }
}
