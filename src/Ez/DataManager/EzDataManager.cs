/*
 * Holds the game's saved values (distances, coin and gem counts, the chosen player and power
 * strings, audio flags, a bool for each named goat, human and dino, and four power-up counts) as
 * public fields on one MonoBehaviour. That object is reached through the static Instance property,
 * which creates a DontDestroyOnLoad GameObject on first use. The static Get/Set-by-name methods
 * map a field-name string to the field of the matching type through a switch, and return false for
 * a null, empty or unknown name. Values move to and from PlayerPrefs through EzPrefs, keyed by
 * field name, either all at once or by category name. Awake keeps the first instance and loads
 * everything when autoDataLoad is set. Quitting, pausing or losing focus saves everything when
 * autoDataSave is set. Every static method goes through Instance, so calling any of them can
 * create the singleton and trigger that load.
 */
namespace Ez.DataManager
{
    using UnityEngine;
    using System;
    using System.Collections.Generic;
    using Ez.DataManager.Prefs;

    /// <summary>
    /// Example usage: EzDataManager.Instance.MyGlob_GOAT_JUNIOR = true;
    /// </summary>
    public class EzDataManager : MonoBehaviour
    {

        /// <summary>
        /// Set once the application is quitting, so that the singleton is not
        /// recreated while the application shuts down.
        /// </summary>
        private static bool applicationIsQuitting = false;

        /// <summary>
        /// Make sure we can access the singleton from parent Monobehaviours
        /// </summary>
        protected EzDataManager() { }

        /// <summary>
        /// When true, OnApplicationQuit, OnApplicationPause(true) and OnApplicationFocus(false)
        /// each call SaveAllToPlayerPrefs. It is a serialized public field, so it can be switched
        /// off in the Inspector. An instance that the Instance getter creates starts with the
        /// initializer value true.
        /// </summary>
        public bool autoDataSave = true;
        /// <summary>
        /// Read only in Awake and nowhere else in this class, so changing it after Awake has run
        /// has no effect. When true, the new instance overwrites its fields with
        /// LoadAllFromPlayerPrefs, which replaces field initializers and Inspector values with what
        /// EzPrefs returns for each key.
        /// </summary>
        public bool autoDataLoad = true;

        /// <summary>
        /// Each public field from here through MyGlob_POWER_COINMAGNET (37 in all) is persisted
        /// under a key equal to its own field name. Each one is listed by hand in four places: the
        /// by-name switch of its type, SaveAllToPlayerPrefs, LoadAllFromPlayerPrefs and one
        /// category case. A new field has to be added to each of those places, or it can't be
        /// reached by name and isn't saved.
        /// </summary>
        public bool IsDataPassed;
        public float MyGlob_SCORE_DISTANCE;
        /// <summary>
        /// The int fields are COINS, GEMS and the four POWER_ counts below. GetIntByName and
        /// SetIntByName cover exactly these six.
        /// </summary>
        public int MyGlob_COINS;
        public int MyGlob_GEMS;
        /// <summary>
        /// The two string fields have no initializer, so they start as null. GetStringByName, in
        /// contrast, hands back string.Empty for an unknown name.
        /// </summary>
        public string MyGlob_MY_PLAYER_IS;
        public string MyGlob_MY_POWER_IS;
        public float MyGlob_TOTAL_DISTANCE;
        public bool MyGlob_MUSIC;
        public bool MyGlob_SOUND;
        /// <summary>
        /// The bool flags below are grouped by prefix into the goat, human and dino categories.
        /// Their order here is the order in which the save and load methods process them.
        /// </summary>
        public bool MyGlob_GOAT_JUNIOR;
        public bool MyGlob_GOAT_BEETAL;
        public bool MyGlob_GOAT_CLIMBER;
        public bool MyGlob_GOAT_BUBBA;
        public bool MyGlob_GOAT_LILI;
        public bool MyGlob_GOAT_SHADOW;
        public bool MyGlob_GOAT_PRINCE;
        public bool MyGlob_GOAT_TANK;
        public bool MyGlob_HUMAN_ALAN;
        public bool MyGlob_HUMAN_ELLIE;
        public bool MyGlob_HUMAN_IAN;
        public bool MyGlob_HUMAN_SARAH;
        public bool MyGlob_HUMAN_ALAN3;
        public bool MyGlob_HUMAN_BILLY;
        public bool MyGlob_HUMAN_OWEN;
        public bool MyGlob_HUMAN_CLAIRE;
        public bool MyGlob_HUMAN_DENNIS;
        public bool MyGlob_DINO_COMPI;
        public bool MyGlob_DINO_GALLI;
        public bool MyGlob_DINO_OVI;
        public bool MyGlob_DINO_DILO;
        public bool MyGlob_DINO_PACHY;
        public bool MyGlob_DINO_VELO;
        public bool MyGlob_DINO_VELO3;
        public int MyGlob_POWER_HEADSTART;
        public int MyGlob_POWER_SHIELD;
        public int MyGlob_POWER_BOOST;
        public int MyGlob_POWER_COINMAGNET;
        /// <summary>
        /// Each CTGSTRT_n string equals one case label in SaveCategoryToPlayerPrefs and
        /// LoadCategoryFromPlayerPrefs, and the CTGEND_n after it equals how many fields that case
        /// saves: GameData 9, PlayersGoatsData 8, PlayersHumansData 9, PlayersDinosData 7,
        /// PowerUpsData 4, InGameHelpers 0. The switches compare against literals rather than these
        /// fields, so editing a CTGSTRT value doesn't change which names the category methods
        /// accept.
        /// </summary>
        public string CTGSTRT_0 = "GameData";
        public readonly Int32 CTGEND_0 = 9;
        public string CTGSTRT_1 = "PlayersGoatsData";
        public readonly Int32 CTGEND_1 = 8;
        public string CTGSTRT_2 = "PlayersHumansData";
        public readonly Int32 CTGEND_2 = 9;
        public string CTGSTRT_3 = "PlayersDinosData";
        public readonly Int32 CTGEND_3 = 7;
        public string CTGSTRT_4 = "PowerUpsData";
        public readonly Int32 CTGEND_4 = 4;
        public string CTGSTRT_5 = "InGameHelpers";
        public readonly Int32 CTGEND_5 = 0;

        //----- Float By Name
        public static bool GetFloatByName(string varName, out float value)
        {
            // The out value is set before any check because C# requires it on every return path.
            // An unmatched or empty name therefore yields 0 together with false.
            value = 0;

            // Null and empty names return false before Instance is touched, so they never create
            // the singleton.
            if (string.IsNullOrEmpty(varName)) { return false; }

            // Matching is exact and case-sensitive. "MyGlob_SCORE_DISTANCE" returns true with the
            // current field value, while "myglob_score_distance" or "SCORE_DISTANCE" falls through
            // to false.
            switch (varName)
            {
                case "MyGlob_SCORE_DISTANCE":
                    // Reading through Instance creates the singleton if none exists yet. That new
                    // instance's Awake loads the saved values first when autoDataLoad is true, so
                    // the first call returns the loaded value rather than the field default of 0.
                    value = EzDataManager.Instance.MyGlob_SCORE_DISTANCE; return true;
                case "MyGlob_TOTAL_DISTANCE":
                    value = EzDataManager.Instance.MyGlob_TOTAL_DISTANCE; return true;
            }

            return false;
        }
        /// <summary>
        /// Returns true only when the name matched and the value was written into the live
        /// instance.
        /// </summary>
        public static bool SetFloatByName(string varName, float value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "MyGlob_SCORE_DISTANCE":
                    // Only the in-memory field changes. It is stored later by
                    // SaveAllToPlayerPrefs, by a GameData category save, or by an automatic save
                    // on pause, focus loss or quit.
                    EzDataManager.Instance.MyGlob_SCORE_DISTANCE = value; return true;
                case "MyGlob_TOTAL_DISTANCE":
                    EzDataManager.Instance.MyGlob_TOTAL_DISTANCE = value; return true;
            }

            return false;
        }

        //----- Integer By Name
        public static bool GetIntByName(string varName, out int value)
        {
            // Same contract as GetFloatByName: 0 and false for a null, empty or unknown name.
            value = 0;

            if (string.IsNullOrEmpty(varName)) { return false; }

            // Six names match here. For example, GetIntByName("MyGlob_GEMS", out n) returns true
            // with n set to the field. "MyGlob_SCORE_DISTANCE" returns false here because that
            // field is a float, which GetFloatByName handles.
            switch (varName)
            {
                case "MyGlob_COINS":
                    value = EzDataManager.Instance.MyGlob_COINS; return true;
                case "MyGlob_GEMS":
                    value = EzDataManager.Instance.MyGlob_GEMS; return true;
                case "MyGlob_POWER_HEADSTART":
                    value = EzDataManager.Instance.MyGlob_POWER_HEADSTART; return true;
                case "MyGlob_POWER_SHIELD":
                    value = EzDataManager.Instance.MyGlob_POWER_SHIELD; return true;
                case "MyGlob_POWER_BOOST":
                    value = EzDataManager.Instance.MyGlob_POWER_BOOST; return true;
                case "MyGlob_POWER_COINMAGNET":
                    value = EzDataManager.Instance.MyGlob_POWER_COINMAGNET; return true;
            }

            return false;
        }
        /// <summary>
        /// Any int is accepted, including negative values, with no range check; the caller decides
        /// what a valid count is.
        /// </summary>
        public static bool SetIntByName(string varName, int value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "MyGlob_COINS":
                    EzDataManager.Instance.MyGlob_COINS = value; return true;
                case "MyGlob_GEMS":
                    EzDataManager.Instance.MyGlob_GEMS = value; return true;
                case "MyGlob_POWER_HEADSTART":
                    EzDataManager.Instance.MyGlob_POWER_HEADSTART = value; return true;
                case "MyGlob_POWER_SHIELD":
                    EzDataManager.Instance.MyGlob_POWER_SHIELD = value; return true;
                case "MyGlob_POWER_BOOST":
                    EzDataManager.Instance.MyGlob_POWER_BOOST = value; return true;
                case "MyGlob_POWER_COINMAGNET":
                    EzDataManager.Instance.MyGlob_POWER_COINMAGNET = value; return true;
            }

            return false;
        }

        //----- Boolean By Name
        public static bool GetBoolByName(string varName, out bool value)
        {
            // A false value on a miss is ambiguous, so check the returned flag to know whether the
            // name existed.
            value = false;

            if (string.IsNullOrEmpty(varName)) { return false; }

            // All 27 bool fields are matched: IsDataPassed, the two audio flags, and the 8 goat, 9
            // human and 7 dino flags.
            switch (varName)
            {
                case "IsDataPassed":
                    value = EzDataManager.Instance.IsDataPassed; return true;
                case "MyGlob_MUSIC":
                    value = EzDataManager.Instance.MyGlob_MUSIC; return true;
                case "MyGlob_SOUND":
                    value = EzDataManager.Instance.MyGlob_SOUND; return true;
                case "MyGlob_GOAT_JUNIOR":
                    value = EzDataManager.Instance.MyGlob_GOAT_JUNIOR; return true;
                case "MyGlob_GOAT_BEETAL":
                    value = EzDataManager.Instance.MyGlob_GOAT_BEETAL; return true;
                case "MyGlob_GOAT_CLIMBER":
                    value = EzDataManager.Instance.MyGlob_GOAT_CLIMBER; return true;
                case "MyGlob_GOAT_BUBBA":
                    value = EzDataManager.Instance.MyGlob_GOAT_BUBBA; return true;
                case "MyGlob_GOAT_LILI":
                    value = EzDataManager.Instance.MyGlob_GOAT_LILI; return true;
                case "MyGlob_GOAT_SHADOW":
                    value = EzDataManager.Instance.MyGlob_GOAT_SHADOW; return true;
                case "MyGlob_GOAT_PRINCE":
                    value = EzDataManager.Instance.MyGlob_GOAT_PRINCE; return true;
                case "MyGlob_GOAT_TANK":
                    value = EzDataManager.Instance.MyGlob_GOAT_TANK; return true;
                case "MyGlob_HUMAN_ALAN":
                    value = EzDataManager.Instance.MyGlob_HUMAN_ALAN; return true;
                case "MyGlob_HUMAN_ELLIE":
                    value = EzDataManager.Instance.MyGlob_HUMAN_ELLIE; return true;
                case "MyGlob_HUMAN_IAN":
                    value = EzDataManager.Instance.MyGlob_HUMAN_IAN; return true;
                case "MyGlob_HUMAN_SARAH":
                    value = EzDataManager.Instance.MyGlob_HUMAN_SARAH; return true;
                case "MyGlob_HUMAN_ALAN3":
                    value = EzDataManager.Instance.MyGlob_HUMAN_ALAN3; return true;
                case "MyGlob_HUMAN_BILLY":
                    value = EzDataManager.Instance.MyGlob_HUMAN_BILLY; return true;
                case "MyGlob_HUMAN_OWEN":
                    value = EzDataManager.Instance.MyGlob_HUMAN_OWEN; return true;
                case "MyGlob_HUMAN_CLAIRE":
                    value = EzDataManager.Instance.MyGlob_HUMAN_CLAIRE; return true;
                case "MyGlob_HUMAN_DENNIS":
                    value = EzDataManager.Instance.MyGlob_HUMAN_DENNIS; return true;
                case "MyGlob_DINO_COMPI":
                    value = EzDataManager.Instance.MyGlob_DINO_COMPI; return true;
                case "MyGlob_DINO_GALLI":
                    value = EzDataManager.Instance.MyGlob_DINO_GALLI; return true;
                case "MyGlob_DINO_OVI":
                    value = EzDataManager.Instance.MyGlob_DINO_OVI; return true;
                case "MyGlob_DINO_DILO":
                    value = EzDataManager.Instance.MyGlob_DINO_DILO; return true;
                case "MyGlob_DINO_PACHY":
                    value = EzDataManager.Instance.MyGlob_DINO_PACHY; return true;
                case "MyGlob_DINO_VELO":
                    value = EzDataManager.Instance.MyGlob_DINO_VELO; return true;
                case "MyGlob_DINO_VELO3":
                    value = EzDataManager.Instance.MyGlob_DINO_VELO3; return true;
            }

            return false;
        }
        /// <summary>
        /// Mirrors GetBoolByName case for case, so any name readable there is writable here.
        /// </summary>
        public static bool SetBoolByName(string varName, bool value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "IsDataPassed":
                    EzDataManager.Instance.IsDataPassed = value; return true;
                case "MyGlob_MUSIC":
                    EzDataManager.Instance.MyGlob_MUSIC = value; return true;
                case "MyGlob_SOUND":
                    EzDataManager.Instance.MyGlob_SOUND = value; return true;
                case "MyGlob_GOAT_JUNIOR":
                    EzDataManager.Instance.MyGlob_GOAT_JUNIOR = value; return true;
                case "MyGlob_GOAT_BEETAL":
                    EzDataManager.Instance.MyGlob_GOAT_BEETAL = value; return true;
                case "MyGlob_GOAT_CLIMBER":
                    EzDataManager.Instance.MyGlob_GOAT_CLIMBER = value; return true;
                case "MyGlob_GOAT_BUBBA":
                    EzDataManager.Instance.MyGlob_GOAT_BUBBA = value; return true;
                case "MyGlob_GOAT_LILI":
                    EzDataManager.Instance.MyGlob_GOAT_LILI = value; return true;
                case "MyGlob_GOAT_SHADOW":
                    EzDataManager.Instance.MyGlob_GOAT_SHADOW = value; return true;
                case "MyGlob_GOAT_PRINCE":
                    EzDataManager.Instance.MyGlob_GOAT_PRINCE = value; return true;
                case "MyGlob_GOAT_TANK":
                    EzDataManager.Instance.MyGlob_GOAT_TANK = value; return true;
                case "MyGlob_HUMAN_ALAN":
                    EzDataManager.Instance.MyGlob_HUMAN_ALAN = value; return true;
                case "MyGlob_HUMAN_ELLIE":
                    EzDataManager.Instance.MyGlob_HUMAN_ELLIE = value; return true;
                case "MyGlob_HUMAN_IAN":
                    EzDataManager.Instance.MyGlob_HUMAN_IAN = value; return true;
                case "MyGlob_HUMAN_SARAH":
                    EzDataManager.Instance.MyGlob_HUMAN_SARAH = value; return true;
                case "MyGlob_HUMAN_ALAN3":
                    EzDataManager.Instance.MyGlob_HUMAN_ALAN3 = value; return true;
                case "MyGlob_HUMAN_BILLY":
                    EzDataManager.Instance.MyGlob_HUMAN_BILLY = value; return true;
                case "MyGlob_HUMAN_OWEN":
                    EzDataManager.Instance.MyGlob_HUMAN_OWEN = value; return true;
                case "MyGlob_HUMAN_CLAIRE":
                    EzDataManager.Instance.MyGlob_HUMAN_CLAIRE = value; return true;
                case "MyGlob_HUMAN_DENNIS":
                    EzDataManager.Instance.MyGlob_HUMAN_DENNIS = value; return true;
                case "MyGlob_DINO_COMPI":
                    EzDataManager.Instance.MyGlob_DINO_COMPI = value; return true;
                case "MyGlob_DINO_GALLI":
                    EzDataManager.Instance.MyGlob_DINO_GALLI = value; return true;
                case "MyGlob_DINO_OVI":
                    EzDataManager.Instance.MyGlob_DINO_OVI = value; return true;
                case "MyGlob_DINO_DILO":
                    EzDataManager.Instance.MyGlob_DINO_DILO = value; return true;
                case "MyGlob_DINO_PACHY":
                    EzDataManager.Instance.MyGlob_DINO_PACHY = value; return true;
                case "MyGlob_DINO_VELO":
                    EzDataManager.Instance.MyGlob_DINO_VELO = value; return true;
                case "MyGlob_DINO_VELO3":
                    EzDataManager.Instance.MyGlob_DINO_VELO3 = value; return true;
            }

            return false;
        }

        //----- GameObject By Name
        public static bool GetGameObjectByName(string varName, out GameObject value)
        {
            // No case assigns value, so it is null on every return.
            value = null;

            if (string.IsNullOrEmpty(varName)) { return false; }

            // The single case label only breaks, so every name, matched or not, ends at return
            // false. The same shape repeats in the Vector2, Vector3, Color, Rect, Material,
            // Texture, Quaternion, Object and Array methods below.
            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetGameObjectByName(string varName, GameObject value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            // Nothing is stored; the argument is not used and the result is false.
            return false;
        }

        //----- String By Name
        public static bool GetStringByName(string varName, out string value)
        {
            // A miss gives string.Empty rather than null. A matched field that holds null still
            // returns null together with true, so rely on the flag, not the value.
            value = string.Empty;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "MyGlob_MY_PLAYER_IS":
                    value = EzDataManager.Instance.MyGlob_MY_PLAYER_IS; return true;
                case "MyGlob_MY_POWER_IS":
                    value = EzDataManager.Instance.MyGlob_MY_POWER_IS; return true;
            }

            return false;
        }
        /// <summary>
        /// A null value is accepted and assigned as is.
        /// </summary>
        public static bool SetStringByName(string varName, string value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "MyGlob_MY_PLAYER_IS":
                    EzDataManager.Instance.MyGlob_MY_PLAYER_IS = value; return true;
                case "MyGlob_MY_POWER_IS":
                    EzDataManager.Instance.MyGlob_MY_POWER_IS = value; return true;
            }

            return false;
        }

        //----- Vector2 By Name
        public static bool GetVector2ByName(string varName, out Vector2 value)
        {
            // Each remaining Get method seeds its out value with a neutral default: Vector2.zero
            // or Vector3.zero, Color.black, a Rect with x, y, width and height all 0,
            // Quaternion.identity, or null for reference types.
            value = Vector2.zero;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetVector2ByName(string varName, Vector2 value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Vector3 By Name
        public static bool GetVector3ByName(string varName, out Vector3 value)
        {
            value = Vector3.zero;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetVector3ByName(string varName, Vector3 value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Color By Name
        public static bool GetColorByName(string varName, out Color value)
        {
            value = Color.black;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetColorByName(string varName, Color value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Rect By Name
        public static bool GetRectByName(string varName, out Rect value)
        {
            value = new Rect();

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetRectByName(string varName, Rect value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Material By Name
        public static bool GetMaterialByName(string varName, out Material value)
        {
            value = null;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetMaterialByName(string varName, Material value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Texture By Name
        public static bool GetTextureByName(string varName, out Texture value)
        {
            value = null;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetTextureByName(string varName, Texture value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Quaternion By Name
        public static bool GetQuaternionByName(string varName, out Quaternion value)
        {
            value = Quaternion.identity;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetQuaternionByName(string varName, Quaternion value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Object By Name
        public static bool GetObjectByName(string varName, out UnityEngine.Object value)
        {
            value = null;

            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetObjectByName(string varName, UnityEngine.Object value)
        {
            if (string.IsNullOrEmpty(varName)) { return false; }

            switch (varName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }

        //----- Arrays
        public static bool GetArrayByName(string arrayName, out Array array)
        {
            // array is null on every path, so callers must check the returned flag before using
            // it.
            array = null;

            if (string.IsNullOrEmpty(arrayName)) { return false; }

            switch (arrayName)
            {
                case "*No global variables of this type were found in your project*":
                    break;
            }

            return false;
        }
        public static bool SetArrayByName(string arrayName, Array array)
        {
            if (string.IsNullOrEmpty(arrayName)) { return false; }

            // The try wraps the switch and the return. Any exception raised inside becomes a false
            // result instead of propagating to the caller.
            try
            {
                switch (arrayName)
                {
                    case "*No global variables of this type were found in your project*":
                        break;
                }

                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        //----- Save a category to PlayerPrefs data
        public static void SaveCategoryToPlayerPrefs(string categoryName)
        {
            // Only the six literal category names are handled. Each case writes its fields under
            // their own names through EzPrefs.Save, and the overload is chosen by the field's type
            // (bool, float, int or string). A null category name matches no case and reaches
            // default, because a string switch compares by equality and doesn't throw on null.
            switch (categoryName)
            {
                case "GameData":
            {
                      // These keys are the same ones SaveAllToPlayerPrefs uses. A category save
                      // and a full save therefore overwrite the same entries, and
                      // LoadAllFromPlayerPrefs reads values written by either.
                      EzPrefs.Save(EzDataManager.Instance.IsDataPassed, "IsDataPassed");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "MyGlob_SCORE_DISTANCE");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_COINS, "MyGlob_COINS");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GEMS, "MyGlob_GEMS");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_MY_PLAYER_IS, "MyGlob_MY_PLAYER_IS");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_MY_POWER_IS, "MyGlob_MY_POWER_IS");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_TOTAL_DISTANCE, "MyGlob_TOTAL_DISTANCE");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_MUSIC, "MyGlob_MUSIC");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_SOUND, "MyGlob_SOUND");
                      break;
                  }
                case "PlayersGoatsData":
            {
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_JUNIOR, "MyGlob_GOAT_JUNIOR");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_BEETAL, "MyGlob_GOAT_BEETAL");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_CLIMBER, "MyGlob_GOAT_CLIMBER");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_BUBBA, "MyGlob_GOAT_BUBBA");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_LILI, "MyGlob_GOAT_LILI");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_SHADOW, "MyGlob_GOAT_SHADOW");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_PRINCE, "MyGlob_GOAT_PRINCE");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_TANK, "MyGlob_GOAT_TANK");
                      break;
                  }
                case "PlayersHumansData":
            {
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ALAN, "MyGlob_HUMAN_ALAN");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ELLIE, "MyGlob_HUMAN_ELLIE");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_IAN, "MyGlob_HUMAN_IAN");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_SARAH, "MyGlob_HUMAN_SARAH");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ALAN3, "MyGlob_HUMAN_ALAN3");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_BILLY, "MyGlob_HUMAN_BILLY");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_OWEN, "MyGlob_HUMAN_OWEN");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_CLAIRE, "MyGlob_HUMAN_CLAIRE");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_DENNIS, "MyGlob_HUMAN_DENNIS");
                      break;
                  }
                case "PlayersDinosData":
            {
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_COMPI, "MyGlob_DINO_COMPI");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_GALLI, "MyGlob_DINO_GALLI");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_OVI, "MyGlob_DINO_OVI");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_DILO, "MyGlob_DINO_DILO");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_PACHY, "MyGlob_DINO_PACHY");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_VELO, "MyGlob_DINO_VELO");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_VELO3, "MyGlob_DINO_VELO3");
                      break;
                  }
                // Saving one category leaves the stored values of the other categories as they
                // were. The PlayerPrefs.Save at the end, though, flushes every pending PlayerPrefs
                // change, not just these four.
                case "PowerUpsData":
            {
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_HEADSTART, "MyGlob_POWER_HEADSTART");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_SHIELD, "MyGlob_POWER_SHIELD");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_BOOST, "MyGlob_POWER_BOOST");
                      EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_COINMAGNET, "MyGlob_POWER_COINMAGNET");
                      break;
                  }
                // InGameHelpers has no fields. Saving it writes nothing but still reaches the
                // PlayerPrefs.Save below, and loading it does nothing.
                case "InGameHelpers":
            {
                      break;
                  }
                // An unknown name logs and returns before PlayerPrefs.Save, so no flush happens.
                // For example, "gamedata" in lower case lands here because matching is
                // case-sensitive.
                default:
                    {
                        Debug.Log("[EzDataManager] Category " + categoryName + " not found! Nothing to save to PlayerPrefs");
                        return;
                    }
            }

            // Every matched case reaches this line, and it makes PlayerPrefs write its modified
            // keys to disk instead of waiting for Unity's own save at shutdown.
            PlayerPrefs.Save();
        }

        //----- Load a category from PlayerPrefs data
        public static void LoadCategoryFromPlayerPrefs(string categoryName)
        {
            // Uses the same six names as the save switch. Loaded values go straight into the
            // fields, and nothing is flushed because loading only reads.
            switch (categoryName)
            {
                case "GameData":
            {
                      // Each field's current value is passed as the first argument, and the result
                      // replaces the field. What comes back for a key that was never saved is
                      // decided by EzPrefs.Load. Because Instance is read on both sides of the
                      // assignment, the line also creates the singleton if it doesn't exist yet.
                      EzDataManager.Instance.IsDataPassed = EzPrefs.Load(EzDataManager.Instance.IsDataPassed, "IsDataPassed");
                      EzDataManager.Instance.MyGlob_SCORE_DISTANCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "MyGlob_SCORE_DISTANCE");
                      EzDataManager.Instance.MyGlob_COINS = EzPrefs.Load(EzDataManager.Instance.MyGlob_COINS, "MyGlob_COINS");
                      EzDataManager.Instance.MyGlob_GEMS = EzPrefs.Load(EzDataManager.Instance.MyGlob_GEMS, "MyGlob_GEMS");
                      EzDataManager.Instance.MyGlob_MY_PLAYER_IS = EzPrefs.Load(EzDataManager.Instance.MyGlob_MY_PLAYER_IS, "MyGlob_MY_PLAYER_IS");
                      EzDataManager.Instance.MyGlob_MY_POWER_IS = EzPrefs.Load(EzDataManager.Instance.MyGlob_MY_POWER_IS, "MyGlob_MY_POWER_IS");
                      EzDataManager.Instance.MyGlob_TOTAL_DISTANCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_TOTAL_DISTANCE, "MyGlob_TOTAL_DISTANCE");
                      EzDataManager.Instance.MyGlob_MUSIC = EzPrefs.Load(EzDataManager.Instance.MyGlob_MUSIC, "MyGlob_MUSIC");
                      EzDataManager.Instance.MyGlob_SOUND = EzPrefs.Load(EzDataManager.Instance.MyGlob_SOUND, "MyGlob_SOUND");
                      break;
                  }
                case "PlayersGoatsData":
            {
                      EzDataManager.Instance.MyGlob_GOAT_JUNIOR = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_JUNIOR, "MyGlob_GOAT_JUNIOR");
                      EzDataManager.Instance.MyGlob_GOAT_BEETAL = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_BEETAL, "MyGlob_GOAT_BEETAL");
                      EzDataManager.Instance.MyGlob_GOAT_CLIMBER = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_CLIMBER, "MyGlob_GOAT_CLIMBER");
                      EzDataManager.Instance.MyGlob_GOAT_BUBBA = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_BUBBA, "MyGlob_GOAT_BUBBA");
                      EzDataManager.Instance.MyGlob_GOAT_LILI = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_LILI, "MyGlob_GOAT_LILI");
                      EzDataManager.Instance.MyGlob_GOAT_SHADOW = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_SHADOW, "MyGlob_GOAT_SHADOW");
                      EzDataManager.Instance.MyGlob_GOAT_PRINCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_PRINCE, "MyGlob_GOAT_PRINCE");
                      EzDataManager.Instance.MyGlob_GOAT_TANK = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_TANK, "MyGlob_GOAT_TANK");
                      break;
                  }
                case "PlayersHumansData":
            {
                      EzDataManager.Instance.MyGlob_HUMAN_ALAN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ALAN, "MyGlob_HUMAN_ALAN");
                      EzDataManager.Instance.MyGlob_HUMAN_ELLIE = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ELLIE, "MyGlob_HUMAN_ELLIE");
                      EzDataManager.Instance.MyGlob_HUMAN_IAN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_IAN, "MyGlob_HUMAN_IAN");
                      EzDataManager.Instance.MyGlob_HUMAN_SARAH = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_SARAH, "MyGlob_HUMAN_SARAH");
                      EzDataManager.Instance.MyGlob_HUMAN_ALAN3 = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ALAN3, "MyGlob_HUMAN_ALAN3");
                      EzDataManager.Instance.MyGlob_HUMAN_BILLY = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_BILLY, "MyGlob_HUMAN_BILLY");
                      EzDataManager.Instance.MyGlob_HUMAN_OWEN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_OWEN, "MyGlob_HUMAN_OWEN");
                      EzDataManager.Instance.MyGlob_HUMAN_CLAIRE = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_CLAIRE, "MyGlob_HUMAN_CLAIRE");
                      EzDataManager.Instance.MyGlob_HUMAN_DENNIS = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_DENNIS, "MyGlob_HUMAN_DENNIS");
                      break;
                  }
                case "PlayersDinosData":
            {
                      EzDataManager.Instance.MyGlob_DINO_COMPI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_COMPI, "MyGlob_DINO_COMPI");
                      EzDataManager.Instance.MyGlob_DINO_GALLI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_GALLI, "MyGlob_DINO_GALLI");
                      EzDataManager.Instance.MyGlob_DINO_OVI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_OVI, "MyGlob_DINO_OVI");
                      EzDataManager.Instance.MyGlob_DINO_DILO = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_DILO, "MyGlob_DINO_DILO");
                      EzDataManager.Instance.MyGlob_DINO_PACHY = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_PACHY, "MyGlob_DINO_PACHY");
                      EzDataManager.Instance.MyGlob_DINO_VELO = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_VELO, "MyGlob_DINO_VELO");
                      EzDataManager.Instance.MyGlob_DINO_VELO3 = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_VELO3, "MyGlob_DINO_VELO3");
                      break;
                  }
                case "PowerUpsData":
            {
                      EzDataManager.Instance.MyGlob_POWER_HEADSTART = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_HEADSTART, "MyGlob_POWER_HEADSTART");
                      EzDataManager.Instance.MyGlob_POWER_SHIELD = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_SHIELD, "MyGlob_POWER_SHIELD");
                      EzDataManager.Instance.MyGlob_POWER_BOOST = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_BOOST, "MyGlob_POWER_BOOST");
                      EzDataManager.Instance.MyGlob_POWER_COINMAGNET = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_COINMAGNET, "MyGlob_POWER_COINMAGNET");
                      break;
                  }
                case "InGameHelpers":
            {
                      break;
                  }
                // Unknown names log and break rather than return, which has the same effect here
                // because nothing follows the switch.
                default:
                    {
                        Debug.Log("[EzDataManager] Category " + categoryName + " not found! Nothing to load from PlayerPrefs");
                        break;
                    }
            }
        }



        /// <summary>
        /// Whenever the application exits (also while in play mode) the singleton is flagged as quitting
        /// and, if enabled, all data is saved.
        /// </summary>
        private void OnApplicationQuit()
        {
            // The flag is set before saving. The instance is still alive at this point, so the
            // save reads it normally. Once Unity destroys it, Unity's overloaded null check makes
            // _instance compare equal to null, and the flag is what stops the getter from building
            // a fresh GameObject during shutdown.
            EzDataManager.applicationIsQuitting = true;
            if (autoDataSave) { AutomaticSaveAll(); }
        }



        /// <summary>
        /// Checks for other instances on load and destroys this one if another is already active.
        /// </summary>
        private void Awake()
        {
            // A second EzDataManager, such as one placed in a scene loaded after the singleton
            // exists, finds _instance already set. Its whole GameObject is removed, so its
            // Inspector values and autoDataLoad setting never take effect.
            if (EzDataManager._instance != null)
            {
                Debug.Log("[EZ][DataManager] There cannot be two EzDataManagers active at the same time. Destryoing this one!");
                // Destroy removes the entire GameObject, not just this component, so any other
                // components on a duplicate's object go with it. The early return skips
                // registration and loading.
                GameObject.Destroy(base.gameObject);
                return;
            }

            // This must be assigned before AutomaticLoadAll, because LoadAllFromPlayerPrefs reads
            // Instance. With _instance still null, the getter would create another GameObject
            // whose Awake would take this same path. When the getter itself created this
            // component, Unity runs Awake inside AddComponent, so this line is where _instance is
            // first set on that path too.
            EzDataManager._instance = this;
            // Keeps the object, and so the field values, alive across scene loads.
            DontDestroyOnLoad(base.gameObject);

            // Values set in the Inspector on this instance are replaced here by what EzPrefs.Load
            // returns for each key.
            if (autoDataLoad) { AutomaticLoadAll(); }
        }

        /// <summary>
        /// Save everything when the application pauses.
        /// </summary>
        /// <param name="pause">Flag that confirms the pause.</param>
        private void OnApplicationPause(bool pause)
        {
            // Save anytime the app is paused (For example, when the devices turns off)
            if (pause && autoDataSave)
            {
                // pause is true when the app goes to the background and false when it returns, so
                // only the going-away edge saves.
                AutomaticSaveAll();
            }
        }

        /// <summary>
        /// When the Unity window is focused out automatically save as a security
        /// precaution, it's mostly for PC builds.
        /// </summary>
        /// <param name="focus">Flag that confirms the focus.</param>
        private void OnApplicationFocus(bool focus)
        {
            // Save when the application is focused out (Window out)
            if (!focus && autoDataSave)
            {
                // focus is false when the window loses focus, and regaining focus doesn't save.
                // Where an app both pauses and loses focus in one transition, this handler and
                // OnApplicationPause can each save.
                AutomaticSaveAll();
            }
        }

        /// <summary>
        /// Backing field for Instance, set in Awake. It is compared with Unity's null semantics, so
        /// a destroyed instance reads as null.
        /// </summary>
        private static EzDataManager _instance = null;
        public static EzDataManager Instance
        {
            get
            {
                // Creates the singleton lazily on first access from anywhere, including the static
                // by-name and save/load methods.
                if (_instance == null)
                {
                    // Avoid issues when app ends, just return null
                    if (applicationIsQuitting)
                    {
                        return null;
                    }

                    // Create a new persistent GameObject that holds the singleton
                    GameObject goLookup = new GameObject("(singleton) " + typeof(EzDataManager).ToString());
                    // AddComponent runs Awake synchronously. Awake sets _instance and, with the
                    // default autoDataLoad of true, loads all values; the assignment here then
                    // stores the same reference again.
                    _instance = goLookup.AddComponent<EzDataManager>();
                    DontDestroyOnLoad(goLookup);
                }

                return _instance;
            }
        }


        static Dictionary<string, Int32> mm;
        static Dictionary<string, Int32> mn;


        //-------------------------------------------------- Save and Load
        void AutomaticSaveAll()
        {
            // An instance wrapper that lets the Unity message handlers run the static full save.
            // The save still goes through Instance rather than this, and the two are the same
            // object for the surviving instance.
            SaveAllToPlayerPrefs();
        }

        void AutomaticLoadAll()
        {
            // Called only from Awake after _instance is set, so Instance inside the load resolves
            // to this object.
            LoadAllFromPlayerPrefs();
        }


        //----- SAVE

        public static void SaveAllToPlayerPrefs()
        {
            // Writes all 37 fields in the same order that the category cases list them.
            EzPrefs.Save(EzDataManager.Instance.IsDataPassed, "IsDataPassed");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "MyGlob_SCORE_DISTANCE");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_COINS, "MyGlob_COINS");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GEMS, "MyGlob_GEMS");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_MY_PLAYER_IS, "MyGlob_MY_PLAYER_IS");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_MY_POWER_IS, "MyGlob_MY_POWER_IS");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_TOTAL_DISTANCE, "MyGlob_TOTAL_DISTANCE");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_MUSIC, "MyGlob_MUSIC");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_SOUND, "MyGlob_SOUND");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_JUNIOR, "MyGlob_GOAT_JUNIOR");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_BEETAL, "MyGlob_GOAT_BEETAL");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_CLIMBER, "MyGlob_GOAT_CLIMBER");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_BUBBA, "MyGlob_GOAT_BUBBA");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_LILI, "MyGlob_GOAT_LILI");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_SHADOW, "MyGlob_GOAT_SHADOW");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_PRINCE, "MyGlob_GOAT_PRINCE");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_GOAT_TANK, "MyGlob_GOAT_TANK");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ALAN, "MyGlob_HUMAN_ALAN");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ELLIE, "MyGlob_HUMAN_ELLIE");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_IAN, "MyGlob_HUMAN_IAN");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_SARAH, "MyGlob_HUMAN_SARAH");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_ALAN3, "MyGlob_HUMAN_ALAN3");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_BILLY, "MyGlob_HUMAN_BILLY");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_OWEN, "MyGlob_HUMAN_OWEN");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_CLAIRE, "MyGlob_HUMAN_CLAIRE");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_HUMAN_DENNIS, "MyGlob_HUMAN_DENNIS");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_COMPI, "MyGlob_DINO_COMPI");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_GALLI, "MyGlob_DINO_GALLI");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_OVI, "MyGlob_DINO_OVI");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_DILO, "MyGlob_DINO_DILO");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_PACHY, "MyGlob_DINO_PACHY");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_VELO, "MyGlob_DINO_VELO");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_DINO_VELO3, "MyGlob_DINO_VELO3");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_HEADSTART, "MyGlob_POWER_HEADSTART");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_SHIELD, "MyGlob_POWER_SHIELD");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_BOOST, "MyGlob_POWER_BOOST");
            EzPrefs.Save(EzDataManager.Instance.MyGlob_POWER_COINMAGNET, "MyGlob_POWER_COINMAGNET");
            // Flushes PlayerPrefs once for the whole batch of 37 writes.
            PlayerPrefs.Save();
        }


        //----- LOAD
        public static void LoadAllFromPlayerPrefs()
        {
            // Reads all 37 keys and assigns each result back to its field. Like the category load,
            // it never calls PlayerPrefs.Save. After the first access, each further Instance read
            // here is just a field check.
            EzDataManager.Instance.IsDataPassed = EzPrefs.Load(EzDataManager.Instance.IsDataPassed, "IsDataPassed");
            EzDataManager.Instance.MyGlob_SCORE_DISTANCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_SCORE_DISTANCE, "MyGlob_SCORE_DISTANCE");
            EzDataManager.Instance.MyGlob_COINS = EzPrefs.Load(EzDataManager.Instance.MyGlob_COINS, "MyGlob_COINS");
            EzDataManager.Instance.MyGlob_GEMS = EzPrefs.Load(EzDataManager.Instance.MyGlob_GEMS, "MyGlob_GEMS");
            EzDataManager.Instance.MyGlob_MY_PLAYER_IS = EzPrefs.Load(EzDataManager.Instance.MyGlob_MY_PLAYER_IS, "MyGlob_MY_PLAYER_IS");
            EzDataManager.Instance.MyGlob_MY_POWER_IS = EzPrefs.Load(EzDataManager.Instance.MyGlob_MY_POWER_IS, "MyGlob_MY_POWER_IS");
            EzDataManager.Instance.MyGlob_TOTAL_DISTANCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_TOTAL_DISTANCE, "MyGlob_TOTAL_DISTANCE");
            EzDataManager.Instance.MyGlob_MUSIC = EzPrefs.Load(EzDataManager.Instance.MyGlob_MUSIC, "MyGlob_MUSIC");
            EzDataManager.Instance.MyGlob_SOUND = EzPrefs.Load(EzDataManager.Instance.MyGlob_SOUND, "MyGlob_SOUND");
            EzDataManager.Instance.MyGlob_GOAT_JUNIOR = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_JUNIOR, "MyGlob_GOAT_JUNIOR");
            EzDataManager.Instance.MyGlob_GOAT_BEETAL = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_BEETAL, "MyGlob_GOAT_BEETAL");
            EzDataManager.Instance.MyGlob_GOAT_CLIMBER = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_CLIMBER, "MyGlob_GOAT_CLIMBER");
            EzDataManager.Instance.MyGlob_GOAT_BUBBA = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_BUBBA, "MyGlob_GOAT_BUBBA");
            EzDataManager.Instance.MyGlob_GOAT_LILI = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_LILI, "MyGlob_GOAT_LILI");
            EzDataManager.Instance.MyGlob_GOAT_SHADOW = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_SHADOW, "MyGlob_GOAT_SHADOW");
            EzDataManager.Instance.MyGlob_GOAT_PRINCE = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_PRINCE, "MyGlob_GOAT_PRINCE");
            EzDataManager.Instance.MyGlob_GOAT_TANK = EzPrefs.Load(EzDataManager.Instance.MyGlob_GOAT_TANK, "MyGlob_GOAT_TANK");
            EzDataManager.Instance.MyGlob_HUMAN_ALAN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ALAN, "MyGlob_HUMAN_ALAN");
            EzDataManager.Instance.MyGlob_HUMAN_ELLIE = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ELLIE, "MyGlob_HUMAN_ELLIE");
            EzDataManager.Instance.MyGlob_HUMAN_IAN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_IAN, "MyGlob_HUMAN_IAN");
            EzDataManager.Instance.MyGlob_HUMAN_SARAH = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_SARAH, "MyGlob_HUMAN_SARAH");
            EzDataManager.Instance.MyGlob_HUMAN_ALAN3 = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_ALAN3, "MyGlob_HUMAN_ALAN3");
            EzDataManager.Instance.MyGlob_HUMAN_BILLY = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_BILLY, "MyGlob_HUMAN_BILLY");
            EzDataManager.Instance.MyGlob_HUMAN_OWEN = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_OWEN, "MyGlob_HUMAN_OWEN");
            EzDataManager.Instance.MyGlob_HUMAN_CLAIRE = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_CLAIRE, "MyGlob_HUMAN_CLAIRE");
            EzDataManager.Instance.MyGlob_HUMAN_DENNIS = EzPrefs.Load(EzDataManager.Instance.MyGlob_HUMAN_DENNIS, "MyGlob_HUMAN_DENNIS");
            EzDataManager.Instance.MyGlob_DINO_COMPI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_COMPI, "MyGlob_DINO_COMPI");
            EzDataManager.Instance.MyGlob_DINO_GALLI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_GALLI, "MyGlob_DINO_GALLI");
            EzDataManager.Instance.MyGlob_DINO_OVI = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_OVI, "MyGlob_DINO_OVI");
            EzDataManager.Instance.MyGlob_DINO_DILO = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_DILO, "MyGlob_DINO_DILO");
            EzDataManager.Instance.MyGlob_DINO_PACHY = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_PACHY, "MyGlob_DINO_PACHY");
            EzDataManager.Instance.MyGlob_DINO_VELO = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_VELO, "MyGlob_DINO_VELO");
            EzDataManager.Instance.MyGlob_DINO_VELO3 = EzPrefs.Load(EzDataManager.Instance.MyGlob_DINO_VELO3, "MyGlob_DINO_VELO3");
            EzDataManager.Instance.MyGlob_POWER_HEADSTART = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_HEADSTART, "MyGlob_POWER_HEADSTART");
            EzDataManager.Instance.MyGlob_POWER_SHIELD = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_SHIELD, "MyGlob_POWER_SHIELD");
            EzDataManager.Instance.MyGlob_POWER_BOOST = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_BOOST, "MyGlob_POWER_BOOST");
            EzDataManager.Instance.MyGlob_POWER_COINMAGNET = EzPrefs.Load(EzDataManager.Instance.MyGlob_POWER_COINMAGNET, "MyGlob_POWER_COINMAGNET");
        }

    }
}
