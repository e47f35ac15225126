namespace PelvoRia
{
    /// <summary>
    /// Click offsets from the FrmBrowser2 window's Left/Top, inside its fixed 1080x630 size. They
    /// are to be set for the live page.
    /// </summary>
    public class koordinatBilgileri
    {
        // The tick of the first result-grid row.
        private int asgariMiktarTasinirTik_X = 25;
        private int asgariMiktarTasinirTik_Y = 200;
        // The Tamam button of the confirmation box.
        private int kayitOnay_X = 540;
        private int kayitOnay_Y = 330;

        public int AsgariMiktarTasinirTik_X
        {
            get { return asgariMiktarTasinirTik_X; }
            set { asgariMiktarTasinirTik_X = value; }
        }

        public int AsgariMiktarTasinirTik_Y
        {
            get { return asgariMiktarTasinirTik_Y; }
            set { asgariMiktarTasinirTik_Y = value; }
        }

        public int KayitOnay_X
        {
            get { return kayitOnay_X; }
            set { kayitOnay_X = value; }
        }

        public int KayitOnay_Y
        {
            get { return kayitOnay_Y; }
            set { kayitOnay_Y = value; }
        }
    }
}
