/*
 * Makes sure a file exists at the combined folder and name, creating an empty one if it is
 * missing, and returns that full path.
 */
using System;
using System.IO;

namespace PelvoRia
{
    class dosyaIslemleri
    {
        public static String dosyaOlustur(String dosyaYolu, String dosyaAdi)
        {
            String dosyaTamYolu = Path.Combine(dosyaYolu,dosyaAdi);
            if (!File.Exists(dosyaTamYolu))
            {
                File.Create(dosyaTamYolu).Close();
            }
            return dosyaTamYolu;
        }
    }
}
