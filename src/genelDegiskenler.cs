/*
 * Holds a set of string, bool and int values behind plain getters and setters, with no logic of
 * its own. Nothing here resets or cross-checks values, so every piece of code sharing an instance
 * sees each write directly and must set and clear the flags itself.
 */
namespace PelvoRia
{
    public class genelDegiskenler
    {
        private string aktifDizin;
        /// <summary>
        /// islemDurumu, siteAcik, sistemAcik, aktarmaDevam and lisansli are set to false
        /// explicitly, which matches the bool default. The other flags start false, the ints zero
        /// and the strings null.
        /// </summary>
        private bool islemDurumu = false;
        private bool siteAcik = false;
        private bool sistemAcik = false;
        private bool aktarmaDevam = false;
        private string konumCesit;
        private string sonuc;
        private bool lisansli=false;
        /// <summary>
        /// Stored as a string, so leading zeros and length are kept as given; no format check is
        /// made.
        /// </summary>
        private string tcKimlikNo;
        /// <summary>
        /// A plain int with no range check; it stays zero until something sets it.
        /// </summary>
        private int excelVersion;
        private string lisansSahibi;
        private bool running;
        private bool kayitBulundu;
        private bool kaydedildi;
        private bool islemDevamDurum;
        private int listeSecim;
        /// <summary>
        /// satirSayac, kurumSayisi and secilenkurumSayisi are independent counters. The class never
        /// ties one to another, so keeping secilenkurumSayisi within kurumSayisi, or resetting
        /// satirSayac, falls to the code that sets them.
        /// </summary>
        private int satirSayac;
        private int kurumSayisi;
        private int secilenkurumSayisi;
        private bool kayitBittimi;

        public bool KayitBittimi
        {
            get { return kayitBittimi; }
            set { kayitBittimi = value; }
        }

        public int SecilenkurumSayisi
        {
            get { return secilenkurumSayisi; }
            set { secilenkurumSayisi = value; }
        }


        public int KurumSayisi
        {
            get { return kurumSayisi; }
            set { kurumSayisi = value; }
        }

        public int SatirSayac
        {
            get { return satirSayac; }
            set { satirSayac = value; }
        }

        public int ListeSecim
        {
            get { return listeSecim; }
            set { listeSecim = value; }
        }

        public bool IslemDevamDurum
        {
            get { return islemDevamDurum; }
            set { islemDevamDurum = value; }
        }

        public bool Kaydedildi
        {
            get { return kaydedildi; }
            set { kaydedildi = value; }
        }

        public bool KayitBulundu
        {
            get { return kayitBulundu; }
            set { kayitBulundu = value; }
        }

        public bool Running
        {
            get { return running; }
            set { running = value; }
        }

        public string LisansSahibi
        {
            get { return lisansSahibi; }
            set { lisansSahibi = value; }
        }

        public int ExcelVersion
        {
            get { return excelVersion; }
            set { excelVersion = value; }
        }

        public string TcKimlikNo
        {
            get { return tcKimlikNo; }
            set { tcKimlikNo = value; }
        }

        public string AktifDizin
        {
            get { return aktifDizin; }
            set { aktifDizin = value; }
        }

        public bool IslemDurumu
        {
            get { return islemDurumu; }
            set { islemDurumu = value; }
        }

        public string KonumCesit
        {
            get { return konumCesit; }
            set { konumCesit = value; }
        }

        public bool SiteAcik
        {
            get { return siteAcik; }
            set { siteAcik = value; }
        }

        public bool SistemAcik
        {
            get { return sistemAcik; }
            set { sistemAcik = value; }
        }

        public bool AktarmaDevam
        {
            get { return aktarmaDevam; }
            set { aktarmaDevam = value; }
        }

        public string Sonuc
        {
            get { return sonuc; }
            set { sonuc = value; }
        }

        public bool Lisansli
        {
            get { return lisansli; }
            set { lisansli = value; }
        }
    }
}
