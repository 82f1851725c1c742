/*
 * Names four scaling choices: none, floor, ceiling or round.
 */
using UnityEngine;

namespace Com.LuisPedroFonseca.ProCamera2D
{
    public enum AutoScaleMode
    {
		None,
		Floor,
		Ceil,
		Round
    }
}
