/*
 * Reads space-separated integers from the mygl app setting and passes them with rf to
 * SameCount.samecountValue, returning that call's result.
 */
using System;
using System.Configuration;
namespace SSQWinner
{
    class MyGl
    {
        public int glcount(int[] rf)
        {
            string mygl = ConfigurationManager.AppSettings["mygl"];
            string[] gl = mygl.Split(' ');
            int[] glrf = new int[gl.Length];
            for (int i = 0; i < gl.Length; i++)
            {
                // Pieces are parsed without skipping blanks, so doubled spaces in mygl throw.
                glrf[i] = int.Parse(gl[i]);
            }
            SameCount sameCount = new SameCount();
            return sameCount.samecountValue(rf, glrf);
        }
    }
}
