/*
 * Declares an empty internal class with no fields or methods.
 */
using UnityEngine;
using System.Runtime.CompilerServices;

internal class InternalPlaceholder
{
}
