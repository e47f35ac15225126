/*
 * Stores a flat set of string properties with plain getters and setters, and builds a dotted
 * hierarchical code from an account code plus up to five level codes. The builder,
 * OrjinalTasinirKodD, does not read this instance's fields. It reads HesapKod and Duz1Kod to
 * Duz5Kod from the static FrmMain.AVeri object, so those values must be set there before the call,
 * and calling it on any instance gives the same result. Values that look numeric, such as Miktar
 * and KdvliTutar, are kept as unparsed text.
 */
using System;

namespace PelvoRia
{
    public class AktarilanVeriler
    {
        /// <summary>
        /// Every backing field starts as null, and only the matching property setter assigns it.
        /// </summary>
        private string girisTarih;
        private string ambarKayitNo;
        private string ambarAd;
        private string hesapKod;
        private string duz1Kod;
        private string duz2Kod;
        private string duz3Kod;
        private string duz4Kod;
        private string duz5Kod;
        /// <summary>
        /// Kept separately from bulunanTasinirKod, and the class never compares the two.
        /// OrjinalTasinirKodD assembles its code from the level fields rather than returning this
        /// field.
        /// </summary>
        private string orjinalTasinirKod;
        private string bulunanTasinirKod;
        private string malzemeId;
        private string orjinalMalzemeAd;
        private string bulunanMalzemeAd;
        private string hesapAd;
        /// <summary>
        /// The quantity, amount and price fields from here on are stored as strings, so any
        /// arithmetic or formatting must parse them elsewhere. An empty or null value is stored as
        /// given.
        /// </summary>
        private string miktar;
        private string kdvliTutar;
        private string birimi;
        private string olcuBirim;
        private string kdvliBirimFiyat;
        private string asgariMiktar;
        private string cikistanKalanMiktar;
        private string cikistanKalanMiktarV;

        public string GirisTarih
        {
            get { return girisTarih; }
            set { girisTarih = value; }
        }
  
        public string AmbarKayitNo
        {
            get { return ambarKayitNo; }
            set { ambarKayitNo = value; }
        }
 
        public string AmbarAd
        {
            get { return ambarAd; }
            set { ambarAd = value; }
        }

        public string HesapKod
        {
            get { return hesapKod; }
            set { hesapKod = value; }
        }

        public string Duz1Kod
        {
            get { return duz1Kod; }
            set { duz1Kod = value; }
        }
   
        public string Duz2Kod
        {
            get { return duz2Kod; }
            set { duz2Kod = value; }
        }
  
        public string Duz3Kod
        {
            get { return duz3Kod; }
            set { duz3Kod = value; }
        }

        public string Duz4Kod
        {
            get { return duz4Kod; }
            set { duz4Kod = value; }
        }

        public string Duz5Kod
        {
            get { return duz5Kod; }
            set { duz5Kod = value; }
        }

        public string OrjinalTasinirKod
        {
            get { return orjinalTasinirKod; }
            set { orjinalTasinirKod = value; }
        }

        public string BulunanTasinirKod
        {
            get { return bulunanTasinirKod; }
            set { bulunanTasinirKod = value; }
        }
  
        public string MalzemeId
        {
            get { return malzemeId; }
            set { malzemeId = value; }
        }

        public string OrjinalMalzemeAd
        {
            get { return orjinalMalzemeAd; }
            set { orjinalMalzemeAd = value; }
        }

        public string BulunanMalzemeAd
        {
            get { return bulunanMalzemeAd; }
            set { bulunanMalzemeAd = value; }
        }

        public string HesapAd
        {
            get { return hesapAd; }
            set { hesapAd = value; }
        }

        public string Miktar
        {
            get { return miktar; }
            set { miktar = value; }
        }

        public string KdvliTutar
        {
            get { return kdvliTutar; }
            set { kdvliTutar = value; }
        }

        public string Birimi
        {
            get { return birimi; }
            set { birimi = value; }
        }

        public string OlcuBirim
        {
            get { return olcuBirim; }
            set { olcuBirim = value; }
        }

        public string KdvliBirimFiyat
        {
            get { return kdvliBirimFiyat; }
            set { kdvliBirimFiyat = value; }
        }

        public string AsgariMiktar
        {
            get { return asgariMiktar; }
            set { asgariMiktar = value; }
        }

        public string CikistanKalanMiktar
        {
            get { return cikistanKalanMiktar; }
            set { cikistanKalanMiktar = value; }
        }
        public string CikistanKalanMiktarV
        {
            get { return cikistanKalanMiktarV; }
            set { cikistanKalanMiktarV = value; }
        }


        /// <summary>
        /// Builds a code for depth duzey (1 to 5) by starting from HesapKod and walking up from
        /// Duz1Kod. Each level whose first character is not a dash is appended after a dot. The
        /// first level that starts with a dash is appended without a dot and ends the walk, so
        /// deeper levels are ignored. Example with HesapKod "253", Duz1Kod "02", Duz2Kod "05",
        /// Duz3Kod "-" and duzey 4: "253" becomes "253.02", then "253.02.05", then "253.02.05-",
        /// and Duz4Kod is never read.
        /// </summary>
        public string OrjinalTasinirKodD(int duzey)
        {
            // Stays empty for any duzey outside 1 to 5, since no case matches and the switch has
            // no default, so the method returns an empty string.
            string deger = "";
            switch (duzey)
            {
                // Each case repeats the same nesting to a different depth, so a change to the dot
                // or dash rule has to be made in all five cases to keep them consistent.
                case 5:
                    {
                        // A null HesapKod acts as empty here, because C# string concatenation
                        // treats null as empty, so the result then begins with the dot or with the
                        // dash-led level.
                        deger = FrmMain.AVeri.HesapKod;
                        // Substring(0, 1) needs at least one character, so every level code that
                        // gets examined must be non-null and non-empty or the call throws. A level
                        // is examined only when every level before it did not start with a dash.
                        if (FrmMain.AVeri.Duz1Kod.Substring(0, 1) != "-")
                        {
                            deger = deger + "." + FrmMain.AVeri.Duz1Kod;
                            if (FrmMain.AVeri.Duz2Kod.Substring(0, 1) != "-")
                            {
                                deger = deger + "." + FrmMain.AVeri.Duz2Kod;
                                if (FrmMain.AVeri.Duz3Kod.Substring(0, 1) != "-")
                                {
                                    deger = deger + "." + FrmMain.AVeri.Duz3Kod;
                                    if (FrmMain.AVeri.Duz4Kod.Substring(0, 1) != "-")
                                    {
                                        deger = deger + "." + FrmMain.AVeri.Duz4Kod;
                                        if (FrmMain.AVeri.Duz5Kod.Substring(0, 1) != "-")
                                        {
                                            deger = deger + "." + FrmMain.AVeri.Duz5Kod;
                                        }
                                        else
                                        {
                                            deger = deger + FrmMain.AVeri.Duz5Kod;
                                        }

                                    }
                                    else
                                    {
                                        deger = deger + FrmMain.AVeri.Duz4Kod;
                                    }

                                }
                                else
                                {
                                    deger = deger + FrmMain.AVeri.Duz3Kod;
                                }

                            }
                            else
                            {
                                deger = deger + FrmMain.AVeri.Duz2Kod;
                            }
                        }
                        else
                        {
                            deger = deger + FrmMain.AVeri.Duz1Kod;
                        }
                        break;
                    }
                // Same walk, stopping after Duz4Kod; Duz5Kod is not read even if it is set.
                case 4:
                    {
                        deger = FrmMain.AVeri.HesapKod;
                        if (FrmMain.AVeri.Duz1Kod.Substring(0, 1) != "-")
                        {
                            deger = deger + "." + FrmMain.AVeri.Duz1Kod;
                            if (FrmMain.AVeri.Duz2Kod.Substring(0, 1) != "-")
                            {
                                deger = deger + "." + FrmMain.AVeri.Duz2Kod;
                                if (FrmMain.AVeri.Duz3Kod.Substring(0, 1) != "-")
                                {
                                    deger = deger + "." + FrmMain.AVeri.Duz3Kod;
                                    if (FrmMain.AVeri.Duz4Kod.Substring(0, 1) != "-")
                                    {
                                        deger = deger + "." + FrmMain.AVeri.Duz4Kod;
                                    }
                                    else
                                    {
                                        deger = deger + FrmMain.AVeri.Duz4Kod;
                                    }

                                }
                                else
                                {
                                    deger = deger + FrmMain.AVeri.Duz3Kod;
                                }

                            }
                            else
                            {
                                deger = deger + FrmMain.AVeri.Duz2Kod;
                            }
                        }
                        else
                        {
                            deger = deger + FrmMain.AVeri.Duz1Kod;
                        }
                        break;
                    }
                // Same walk, stopping after Duz3Kod.
                case 3:
                    {
                        deger = FrmMain.AVeri.HesapKod;
                        if (FrmMain.AVeri.Duz1Kod.Substring(0, 1) != "-")
                        {
                            deger = deger + "." + FrmMain.AVeri.Duz1Kod;
                            if (FrmMain.AVeri.Duz2Kod.Substring(0, 1) != "-")
                            {
                                deger = deger + "." + FrmMain.AVeri.Duz2Kod;
                                if (FrmMain.AVeri.Duz3Kod.Substring(0, 1) != "-")
                                {
                                    deger = deger + "." + FrmMain.AVeri.Duz3Kod;
                                }
                                else
                                {
                                    deger = deger + FrmMain.AVeri.Duz3Kod;
                                }

                            }
                            else
                            {
                                deger = deger + FrmMain.AVeri.Duz2Kod;
                            }
                        }
                        else
                        {
                            deger = deger + FrmMain.AVeri.Duz1Kod;
                        }
                        break;
                    }
                // Same walk, stopping after Duz2Kod; with HesapKod "253", Duz1Kod "02" and Duz2Kod
                // "-" the result is "253.02-".
                case 2:
                    {
                        deger = FrmMain.AVeri.HesapKod;
                        if (FrmMain.AVeri.Duz1Kod.Substring(0, 1) != "-")
                        {
                            deger = deger + "." + FrmMain.AVeri.Duz1Kod;
                            if (FrmMain.AVeri.Duz2Kod.Substring(0, 1) != "-")
                            {
                                deger = deger + "." + FrmMain.AVeri.Duz2Kod;
                            }
                            else
                            {
                                deger = deger + FrmMain.AVeri.Duz2Kod;
                            }
                        }
                        else
                        {
                            deger = deger + FrmMain.AVeri.Duz1Kod;
                        }
                        break;
                    }
                // Only Duz1Kod is considered: "253" with "02" gives "253.02", and with "-" gives
                // "253-".
                case 1:
                    {
                        deger = FrmMain.AVeri.HesapKod;
                        if (FrmMain.AVeri.Duz1Kod.Substring(0, 1) != "-")
                        {
                            deger = deger + "." + FrmMain.AVeri.Duz1Kod;
                        }
                        else
                        {
                            deger = deger + FrmMain.AVeri.Duz1Kod;
                        }
                        break;
                    }
            }
            // Trim removes leading and trailing whitespace from the joined result only. Whitespace
            // inside a level code, or next to a dot, is kept.
            return deger.Trim();
        }
    }
}
