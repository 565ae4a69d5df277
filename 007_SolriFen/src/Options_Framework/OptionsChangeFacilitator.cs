/*
 * Provides one shared helper that inserts, deletes and replaces option objects in either a generic
 * dictionary or a Hashtable, always keyed by the object's Name. Modify is Remove followed by Add,
 * so it works whether or not the key is already present. Every method swallows exceptions, so a
 * change that fails is silent and the caller cannot tell.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AC_MiddleTierPublic.Utilities;
using SolriFen.Options_Framework_NotUsed;

namespace SolriFen.Options_Framework
{
    class OptionsChangeFacilitator
    {
        static OptionsChangeFacilitator m_OptionsChangeFacilitator;

        // Privare Constructor
        private OptionsChangeFacilitator()
        {

        }
 
        //Factory to create an instance of OptionsChangeFacilitator
        public static OptionsChangeFacilitator Instance()
        {
            // The instance is created on the first call and the same one is returned afterwards.
            // It holds no state, so every caller gets the same behaviour.
            if (null == m_OptionsChangeFacilitator)
            {
                m_OptionsChangeFacilitator = new OptionsChangeFacilitator();
            }
            return m_OptionsChangeFacilitator;
        }

       public void Add(ref Hashtable htOptions,IVectorStarOption OptionObject)
        {
            try
            {
                htOptions.Add(OptionObject.Name, OptionObject);
            }
            catch (Exception )
            {
            }
        }

        public void Add(ref Dictionary<Constants.Options ,IVectorStarOption> dicOptions, IVectorStarOption OptionObject)
        {
            try
            {
                // Dictionary.Add throws on a key that is already present. That exception is
                // swallowed, so adding a duplicate leaves the existing entry in place.
                dicOptions.Add(OptionObject.Name, OptionObject);
            }
            catch (Exception )
            {
            }
        }


        public void Remove(ref Dictionary<Constants.Options, IVectorStarOption> dicOptions,Constants.Options enumOptionName)
        {
            try
            {
                // Removing a key that is not present just returns false and changes nothing.
                dicOptions.Remove(enumOptionName);
            }
            catch (Exception )
            {
            }
        }

        public void Remove(ref Hashtable htOptions, Constants.Options enumOptionName)
        {
            try
            {
                htOptions.Remove(enumOptionName);
            }
            catch (Exception )
            {
            }
        }


        public void Modify(ref Dictionary<Constants.Options, IVectorStarOption> dicOptions, IVectorStarOption OptionObject)
        {
            try
            {
                // Removing first is what lets the following Add succeed: for an option already
                // stored under Name, a plain Add would hit the duplicate-key case and keep the old
                // entry.
                Remove(ref dicOptions, OptionObject.Name);
                Add(ref dicOptions, OptionObject);
            }
            catch (Exception )
            {
            }
        }

        public void Modify(ref Hashtable htOptions, IVectorStarOption OptionObject)
        {
            try
            {
                Remove(ref htOptions, OptionObject.Name);
                Add(ref htOptions, OptionObject);
            }
            catch (Exception )
            {
            }
        }

    }
}
