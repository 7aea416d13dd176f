/*
 * Ground subtype that adds nothing to the base class.
 */
using UnityEngine;

public class zimu : Ground
{
}
