/*
 * Holds eleven fixed frequencies, ascending from 1e8 to 8.5e9, with pairs placed just below and
 * above 2.5e9, 4e9 and 6e9.
 */
namespace AC_MiddleTierPublic
{
    public class SelfTestFrequencies
    {

        //frequencies at RF for self test

        public static double[]
            Frequencies = new double[] {1e8,3e8, 
                                2.49e9, 2.501e9, 
                                3.5e9, 
                                3.99e9, 4.001e9,                     
                                5.99e9, 6.001e9, 7e9, 8.5e9}; //ac-650/lba test 
    }
}
