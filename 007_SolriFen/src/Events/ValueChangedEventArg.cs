/*
 * Event data holding a changed value as a string; the constructor stores whatever it is given,
 * null included.
 */
using System;

namespace SolriFen.Events
{
    public class ValueChangedEventArg : EventArgs
    {
        private string newValue;

        public string NewValue
        {
            get { return newValue; }
            set { newValue = value; }
        }
        public ValueChangedEventArg(string newValue)
        {
            NewValue = newValue;
        }
    }
}
