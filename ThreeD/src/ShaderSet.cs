namespace ThreeD
{
    /// <summary>
    /// The shaders of one draw: per stage either precompiled bytecode or an entry point in Code.
    /// </summary>
    public class ShaderSet
    {
        public string Code;

        public string VS;
        public string HS;
        public string DS;
        public string GS;
        public string PS;

        public byte[] bytecodeVS;
        public byte[] bytecodeHS;
        public byte[] bytecodeDS;
        public byte[] bytecodeGS;
        public byte[] bytecodePS;
    }
}
