/*
 * Holds snapshots of GL state values for display. Each storage class copies one value, chosen by a
 * state key and index, out of the liaison's native state block at construction and keeps it in a
 * public m_data field. It uses the caller's default when the liaison has no block or the read
 * reports failure, and the value is not refreshed afterwards. A separate class keeps float lists
 * under string names.
 */
using System;
using FrameElementsManaged;
using System.Collections.Generic;


namespace Database.Liaisons.OpenGL.Structures
{
    /// <summary>
    /// Maps names to matrices stored as float lists; the lists are held by reference, not copied.
    /// </summary>
    class glMatrixDictionary
    {
        private GLState m_liaison;

        private Dictionary<string, List<float>> m_dict;

        public glMatrixDictionary(GLState liaison)
        {
            m_liaison = liaison;
            m_dict = new Dictionary<string, List<float>>();
        
        }

        public void Insert(string s, List<float> matrix)
        {
            // The indexer adds a new name or replaces the matrix already stored under it, so
            // repeated inserts never throw.
            m_dict[s] = matrix;
        }

        public List<string> GetKeys()
        {
            // Returns a copy of the keys, so callers can keep it while the dictionary changes
            // later.
            return new List<string>(m_dict.Keys);
        }

        public List<float> GetMatrix( string s)
        { 
            // A name that was never inserted throws KeyNotFoundException; use GetKeys to find
            // valid names.
            return m_dict[s];
        }

    
    
    }


    public class EnumStorage
    {

        private GLState m_liaison;
        private GL_STATE_KEY m_key;
        private Int32 m_index;
        public UInt32 m_data;

        public EnumStorage(GLState liaison, GL_STATE_KEY key, Int32 index, UInt32 default_val)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;

            // A liaison without a native state block gets the default with no query made at all.
            if (liaison.NativeStateBlock == null)
            {
                m_data = default_val;
            }
            else
            {
                UInt32[] enum_array;
                // Asks for exactly one value at this key and index; the first array element is
                // read only when the call reports success.
                bool b = liaison.NativeStateBlock.GetUintState(key, m_index, 1, out enum_array);
                if (b)
                {
                    m_data = enum_array[0];
                }
                else
                {
                    m_data = default_val;
                }
            }
        }
    }



    public class glMask
    {
        private GLState m_liaison;
        private GL_STATE_KEY m_key;
        private Int32 m_index;
        public UInt32 m_data;

        public glMask(GLState liaison, GL_STATE_KEY key, Int32 index, UInt32 default_val)
        {
            m_liaison = liaison;
            m_key = key;
            m_index = index;

            if (liaison.NativeStateBlock == null)
            {
                m_data = default_val;
            }
            else
            {
                UInt32[] int_array;
                bool b = liaison.NativeStateBlock.GetUintState(key, m_index, 1, out int_array);
                if (b)
                {
                    m_data = (UInt32)int_array[0];
                }
                else
                {
                    m_data = default_val;
                }
            }
        }

        public override string ToString()
        {
            // Formats the mask as eight uppercase hex digits, so 255 shows as 0x000000FF.
            return String.Format("0x{0:X8}", m_data);
        }
    }



    public class FloatStorage
    {

        private GLState m_liaison;
        private GL_STATE_KEY m_key;
        private Int32 m_index;
        public Single m_data; // where the data is stored.

        public FloatStorage(GLState liaison, GL_STATE_KEY key, Int32 index, Single default_val)
        {

            m_liaison = liaison;
            m_key = key;
            m_index = index;


            if (liaison.NativeStateBlock == null)
            {
                m_data = default_val;
            }
            else
            {
                Single[] flarray;
                // The same single-value read as the other wrappers, but through the float state
                // query.
                bool b = liaison.NativeStateBlock.GetFloatState(key, m_index, 1, out flarray);
                if (b)
                {
                    m_data = flarray[0];
                }
                else
                {
                    m_data = default_val;
                }
            }
        }
    }



    public class BoolStorage
    {
        private GLState m_liaison;
        private GL_STATE_KEY m_key;
        private Int32 m_index;
        public bool m_data; // where the data is stored.

        public BoolStorage(GLState liaison, GL_STATE_KEY key, Int32 index, bool default_val)
        {

            m_liaison = liaison;
            m_key = key;
            m_index = index;

            if (liaison.NativeStateBlock == null)
            {
                m_data = default_val;
            }
            else
            {
                // The out parameter writes straight into m_data, so on a failed read it is
                // overwritten with the default rather than left with whatever the call produced.
                bool b = liaison.NativeStateBlock.GetBoolState(key, m_index, out m_data);
                if (!b)
                {
                    m_data = default_val;
                }
            }


      }
    }



    public class UIntStorage
    {

        private GLState m_liaison;
        private GL_STATE_KEY m_key;
        private Int32 m_index;
        public UInt32 m_data; // where the data is stored.

        public UIntStorage(GLState liaison, GL_STATE_KEY key, Int32 index, UInt32 default_val)
        {

            m_liaison = liaison;
            m_key = key;
            m_index = index;


            if (liaison.NativeStateBlock == null)
            {
                m_data = default_val;
            }
            else
            {
                UInt32[] flarray;
                bool b = liaison.NativeStateBlock.GetUintState(key, m_index, 1, out flarray);
                if (b)
                {
                    m_data = flarray[0];
                }
                else
                {
                    m_data = default_val;
                }
            }
        }
    }

}
