using System;

namespace MitaRen.Models
{
    /// <summary>A pair of values answered together (the payment URL and its cart code); serialised as Item1, Item2.</summary>
    public class Pair<T1, T2> : Tuple<T1, T2>
    {
        public Pair(T1 item1, T2 item2) : base(item1, item2) { }
    }
}
