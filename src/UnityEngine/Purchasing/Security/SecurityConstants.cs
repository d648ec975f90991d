using System;

namespace UnityEngine.Purchasing.Security {
    /// <summary>
    /// Contains data constants used by the Obfuscator utility.
    /// </summary>
    public class AppleTangle
    {
        /// <summary>
        /// We traverse the DAG and compute the byte[] contents.
        /// </summary>
        public static byte[] Data () {
            // IsPopulated is always true here, so this null branch never runs and Data always
            // decodes.
            if (IsPopulated == false)
                return null;
            // Decoding runs on every call. Data, order and key belong together, and changing any
            // one alone yields different bytes.
            return Obfuscator.DeObfuscate(data, order, key);
        }

        /// <summary>
        /// The obfuscated data.
        /// </summary>
        private static byte[] data = System.Convert.FromBase64String("HPRzz1uMsNdXWxQLzUR6S/fMOLQPExQJEg8CSm1Lb314Ln94aHY6CwFL+XoNS3V9eC5mdHp6hH9/eHl6fUt0fXguZmh6eoR/fkt4enqES2Yi3H5yB2w7LWplD6jM8FhAPNiuFEv5f8BL+XjY23h5enl5enlLdn1yCxceWzgeCQ8SHRIYGg8SFBVbOg5GXRxb8UgRjHb5tKWQ2FSCKBEgH05JSk9LSE0hbHZITktJS0JJSk9LTeI3VgPMlvfgp4gM4IkNqQxLNLoJGhgPEhgeWwgPGg8eFh4VDwhVS399aHkuKEpoS2p9eC5/cWhxOgsLEh0SGBoPEhQVWzoODxMUCRIPAkpzJUv5emp9eC5mW3/5enNL+Xp/S+7lAXffPPAgr21MSLC/dDa1bxKqzGDG6DlfaVG8dGbNNuclGLMw+2xXWxgeCQ8SHRIYGg8eWwsUFxIYAlsaFR9bGB4JDxIdEhgaDxIUFVsLFR9bGBQVHxIPEhQVCFsUHVsOCB7wYvKlgjAXjnzQWUt5k2NFgytyqNDYCuk8KC661FQ6yIOAmAu2ndg3S2p9eC5/cWhxOgsLFx5bMhUYVUpzUH16fn58eXptZRMPDwsIQVRUDBceWzIVGFVKXUtffXguf3BoZjoLMqMN5EhvHtoM77JWeXh6e3rY+Xp2fXJR/TP9jHZ6en5+e3j5enp7J8WPCOCVqR90sAI0T6PZRYIDhBCzfXguZnV/bX9vUKsSPO8NcoWPEPZbFB1bDxMeWw8THhVbGgsLFxIYGtOnBVlOsV6uonStEK/ZX1hqjNrXfJcGQvjwKFuoQ7/KxOE0cRCEUIcEOtPjgqqxHedfEGqr2MCfYFG4ZPl6e31yUf0z/YwYH356S/qJS1F9VEv6uH1zUH16fn58eXlL+s1h+shdS199eC5/cGhmOgsLFx5bOB4JD8pLI5chf0n3E8j0ZqUeCIQcJR7HsmIJjiZ1rgQk4IleeMEu9DYmdop+e3j5enR7S/l6cXn5enp7n+rScmT++P5g4kY8TInS4Dv1V6/K62mjuxhIDIxBfFctkKF0WnWhwQhiNM4pHhcSGhUYHlsUFVsPExIIWxgeCW1Lb314Ln94aHY6CwsXHlspFBQPAlsaCAgOFh4IWxoYGB4LDxoVGB5fmZCqzAukdD6aXLGKFgOWnM5sbPQI+hu9YCByVOnJgz8zixtD5W6OzkHWj3R1e+lwylptVQ+uR3agGW0MDFUaCwsXHlUYFBZUGgsLFx4YGmTqoGU8K5B+liUC/1aQTdksNy6XDxIdEhgaDx5bGQJbGhUCWwsaCQ/7b1CrEjzvDXKFjxD2VTvdjDw2BKJNBLr8LqLc4sJJOYCjrgrlBdopPgVkNxAr7Tryvw8ZcGv4OvxI8fpITSFLGUpwS3J9eC5/fWh5LihKaFH9M/2Mdnp6fn57SxlKcEtyfXgudOZGiFAyU2GzhbXOwnWiJWetsEYfTlhuMG4iZsjvjI3n5bQrwbojKxkXHlsIDxoVHxoJH1sPHgkWCFsaWzg6S/l6WUt2fXJR/TP9jHZ6enoLFx5bKRQUD1s4OktlbHZLTUtPSVU73Yw8NgRzJUtkfXguZlh/Y0ttK9HxrqGfh6tyfEzLDg5a");
        /// <summary>
        /// The order to reconstitute the string.
        /// </summary>
        private static int[] order = new int[] { 21,5,28,29,52,21,52,56,56,48,46,28,28,33,18,59,44,45,43,44,24,48,35,29,27,47,50,30,41,54,51,45,34,37,46,50,44,43,49,57,49,41,49,53,55,54,55,59,57,55,58,59,56,57,58,59,59,57,59,59,60 };
        /// <summary>
        /// The key to deobfuscate.
        /// </summary>
        private static int key = 123;

        /// <summary>
        /// Readonly and true. Setting it false makes Data return null.
        /// </summary>
        public static readonly bool IsPopulated = true;
    }

    /// <summary>
    /// Contains data constants used by the Obfuscator utility.
    /// </summary>
    public class GooglePlayTangle
    {
        /// <summary>
        /// We traverse the DAG and compute the byte[] contents.
        /// </summary>
        public static byte[] Data () {
            // Same rule as AppleTangle: IsPopulated is always true here, so decoding always runs.
            if (IsPopulated == false)
                return null;
            // These are the Google Play store bytes used to check purchase receipts. Data, order
            // and key must be replaced together.
            return Obfuscator.DeObfuscate(data, order, key);
        }

        /// <summary>
        /// The obfuscated data.
        /// </summary>
        private static byte[] data = System.Convert.FromBase64String("bk41FDfKWdTnJ3wyOmLB0gG2dnj5enR7S/l6cXn5enp7qLBYfehqeuMCZUDziaLIQgt41R1PSXUPM8IdlfjKm5looBd6QNWltKj2Ynaz4B/Xhc09EWdw6ebkRfN7kE6ThGM94bcibCcZ8L8ETrz8mD9Y3GvzL35lS/l6WUt2fXJR/TP9jHZ6enp+e3jUnHbOnF42876XpJ1tJtPT4eVeV/4zztj/mM/hINqh3DCS+PvuNXDWT+eHG7YjZASFIxoW9HlGJR3jWUXMYJXuTaA5rL5AprxygZuhPJxtAFrNXpw8GiMtxw4LBsUA3kUk/htTzfmQ5WlnehvLTxxgZ3JGmEx3Gu/qNzVPtHw+YAfDxhNdete43zkXDIF8UaDliFd8LHl4ent6");
        /// <summary>
        /// The order to reconstitute the string.
        /// </summary>
        private static int[] order = new int[] { 4,1,7,8,12,7,12,13,13,12,12,12,12,13,14 };
        /// <summary>
        /// The key to deobfuscate.
        /// </summary>
        private static int key = 123;

        /// <summary>
        /// Readonly and true, so the null branch in Data never runs.
        /// </summary>
        public static readonly bool IsPopulated = true;
    }
}
