/*
 * Holds an integer rectangle (Left, Top, Width, Height) for a Snippet; unlike PositionDef it has
 * no page or file index.
 */
using System;
using System.Runtime.Serialization;

namespace DRANOZA.Snippet.Client.Model
{
    [Serializable]
    [DataContract(IsReference = true)]
    public class Position
    {
        [DataMember]
        public int Left { get; set; }
        [DataMember]
        public int Top { get; set; }
        [DataMember]
        public int Width { get; set; }
        [DataMember]
        public int Height { get; set; }
    }
}
