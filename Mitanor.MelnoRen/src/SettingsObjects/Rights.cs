namespace Mitanor.MelnoRen.SettingsObjects
{
    /// <summary>
    /// Static helpers for the access-right bit flags; the private constructor keeps the class from
    /// being created.
    /// </summary>
    public class Rights
    {
        private Rights()
        {
        }

        /*
         *  0(0) -> cannot read, cannot write, cannot execute, cannot list
         *  1(1) -> can read, cannot write, cannot execute, cannot list
         *  2(2) -> cannot read, can write, cannot execute, cannot list
         *  3(4) -> cannot read, cannot write, can execute, cannot list
         *  4(8) -> cannot read, cannot write, cannot execute, can list
         *  5(3) -> can read, can write, cannot execute, cannot list
         *  etc..
         * */
        public static int ComputeFlag(bool canRead, bool canWrite, bool canExecute, bool canList)
        {
            // Each right is one bit: read = 1, write = 2, execute = 4, list = 8. For example, read
            // and list give 1 + 8 = 9.
            int flag = 0;
            if (canRead)
                flag += 1;
            if (canWrite)
                flag += 2;
            if (canExecute)
                flag += 4;
            if (canList)
                flag += 8;
            return flag;
        }

        public static bool CanRead(int flag)
        {
            return (0x0001 == (flag & 0x0001));
        }

        public static bool CanWrite(int flag)
        {
            return (0x0002 == (flag & 0x0002));
        }

        public static bool CanExecute(int flag)
        {
            return (0x0004 == (flag & 0x0004));
        }

        public static bool CanReadExecute(int flag)
        {
            // The mask covers both the read bit and the execute bit (0x5), and the result is true
            // only when the masked value equals 5.
            return (0x0005 == (flag & 0x0005));
        }

        public static bool CanList(int flag)
        {
            return (0x0008 == (flag & 0x0008));
        }

    }
}
