using System.Data;


namespace Braravio.DataSetToolkit {

        /// <summary>
        /// Represents a strongly typed
        ///  collection of IDbCommand objects keyed by string.
        /// 
        /// 8/7/2005 4:28:20 PM
        /// </summary>
        public class IDbCommandDictionary : System.Collections.DictionaryBase {

        /// <summary>
        /// Adds the specified command to the IDictionary object with the specified key.
        /// </summary>
        /// <param name="key">The string to use as the key of the element to add.</param>
        /// <param name="command">The IDbCommand to use as the value of the element to add.</param>
        public void Add(string key, IDbCommand command) {
            // Hashtable.Add throws ArgumentException on a duplicate key and ArgumentNullException
            // on a null key; use the indexer to replace an entry.
            this.InnerHashtable.Add(key, command);
        }



                /// <summary>
                /// Gets or sets the value associated with the specified key.
                /// 
                /// 8/7/2005 4:28:20 PM
                /// </summary>
                /// <param name="cacheKey">Key of the entry to get or set.</param>
                /// <returns></returns>
                public IDbCommand this[string cacheKey] {
                        get {
                                // A missing key returns null, not an exception, so callers should
                                // test ContainsKey or check for null.
                                return ((IDbCommand)(this.InnerHashtable[cacheKey]));
                        }
                        set {
                                // The setter adds the key if absent and replaces it if present;
                                // DictionaryBase runs OnValidate first, so non-command values are
                                // rejected.
                                this.Dictionary[cacheKey] = value;
                        }
                }

                /// <summary>
                /// Determines whether the IDictionary contains a specific key.
                /// 
                /// 8/7/2005 4:28:20 PM
                /// </summary>
                /// <param name="key">The key to locate in the IDictionary.</param>
                /// <returns>true if the IDictionary contains an element with the specified key; otherwise, false.</returns>
                public bool ContainsKey(string key) {
                        // Only keys are checked; a key stored with a null value would still report
                        // true, though OnValidate rejects null values.
                        return this.InnerHashtable.ContainsKey(key);
                }

                /// <summary>
                /// Validates the key and value of an element.
                /// 
                /// 8/7/2005 4:28:20 PM
                /// </summary>
                /// <param name="key">The key of the element to validate.</param>
                /// <param name="value">The value of the element to validate.</param>
                protected override void OnValidate(object key, object value) {

                        // Called by DictionaryBase before every insert or set through the
                        // IDictionary interface, so the checks below also guard untyped access.
                        base.OnValidate(key, value);

                        // IsInstanceOfType returns false for null, so a null key fails here too.
                        if (! (typeof(string).IsInstanceOfType(key))) {
                                throw new System.ArgumentException("Key must be a string.","key");
                        }

                        if (! (typeof(IDbCommand).IsInstanceOfType(value))) {
                                // A null value also fails this check, so the dictionary never
                                // holds null commands.
                                throw new System.ArgumentException("Value must be an IDbCommand.","value");
                        }

                }
        }
}
