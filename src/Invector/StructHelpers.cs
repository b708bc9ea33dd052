using UnityEngine;

namespace Invector
{
    public struct BoxPoint
    {
        #region Variables

        /// <summary>
        /// The position of the point above the center of the box.
        /// </summary>
        public Vector3 top;
        /// <summary>
        /// The position of the center of the box.
        /// </summary>
        public Vector3 center;
        /// <summary>
        /// The position of the point below the center of the box.
        /// </summary>
        public Vector3 bottom;

        #endregion Variables
    }

    public struct ClipPlanePoints
    {
        #region Variables

        /// <summary>
        /// The upper left clip plane point.
        /// </summary>
        public Vector3 UpperLeft;
        /// <summary>
        /// The upper right clip plane point.
        /// </summary>
        public Vector3 UpperRight;
        /// <summary>
        /// The lower left clip plane point.
        /// </summary>
        public Vector3 LowerLeft;
        /// <summary>
        /// The lower right clip plane point.
        /// </summary>
        public Vector3 LowerRight;

        #endregion Variables
    }

    /// <summary>
    /// These are the methods a box's hit can be detected from.
    /// </summary>
    [System.FlagsAttribute]
    public enum HitBarPoints
    {
        /// <summary>
        /// Flags can be combined; for example Top | Bottom = 5.
        /// </summary>
        None = 0,
        Top = 1,
        Center = 2,
        Bottom = 4,
    }
}
