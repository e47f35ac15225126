/*
 * Stores six string values, among them an address, a user name, a password and a security code,
 * behind plain getters and setters.
 */
namespace PelvoRia
{
    public class webBilgileri
    {
        /// <summary>
        /// Each field starts as null until set. The class checks no value and does not relate
        /// siteGuvenlikKodu to imgKaptchaUrl.
        /// </summary>
        private string webAdresi;
        private string siteKullaniciAdi;
        private string siteSifresi;
        private string siteGuvenlikKodu;
        private string kurumAdi;
        private string imgKaptchaUrl;

        public string WebAdresi
        {
            get { return webAdresi; }
            set { webAdresi = value; }
        }

        public string SiteKullaniciAdi
        {
            get { return siteKullaniciAdi; }
            set { siteKullaniciAdi = value; }
        }

        public string SiteSifresi
        {
            get { return siteSifresi; }
            set { siteSifresi = value; }
        }
   
        public string SiteGuvenlikKodu
        {
            get { return siteGuvenlikKodu; }
            set { siteGuvenlikKodu = value; }
        }

        public string KurumAdi
        {
            get { return kurumAdi; }
            set { kurumAdi = value; }
        }

        public string ImgKaptchaUrl
        {
            get { return imgKaptchaUrl; }
            set { imgKaptchaUrl = value; }
        }
    }
}
