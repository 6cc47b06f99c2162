/*
 * Serializable pair of display text and an integer index.
 */
using System;

namespace TalbeVex.SelvoMex.Model
{
    [Serializable]
    public class ListItem
    {
        public string Text { get; set; }
        public int Index { get; set; }
    }
}
