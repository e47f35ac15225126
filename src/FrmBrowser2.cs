/*
 * Drives an inventory web form inside a WebBrowser control: it looks up an item code, reads values
 * from the result grid and fills in entries, writing results into shared flags and data on
 * FrmMain. On load the form navigates to the entry page and pumps the message loop until
 * DocumentCompleted sets sayfaYuklendi. Each public step types the code into the search box,
 * clicks search, polls the page text until the busy messages are gone, and then checks for the
 * not-found text. Fields are filled either by element ID or by moving the real mouse to fixed
 * offsets from the form's top-left and sending keystrokes, so the form must keep its set size and
 * position and stay in front. Closing the form clears the shared run flags and aborts the worker
 * thread held on FrmMain.
 */
using HtmlAgilityPack;
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace PelvoRia
{
    public class FrmBrowser2 : Form
    {
        /// <summary>
        /// Set to true by WB2_DocumentCompleted and cleared by sonrakiSayfayiBekle before it waits,
        /// so each wait ends on the next completed document rather than an earlier one.
        /// </summary>
        private bool sayfaYuklendi;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The page that every step drives, either through element IDs or through screen clicks
        /// placed relative to this form. It is public, so code outside this form can reach it.
        /// </summary>
        public System.Windows.Forms.WebBrowser WB2;
        private Label label2;
        private Button button1;

        /// <summary>
        /// Size and position are fixed after InitializeComponent, and the size replaces the
        /// designer's ClientSize. With Location at (0,0), Left and Top are 0, so a click at
        /// this.Left + 750, this.Top + 483 lands at screen point (750,483). The hard-coded offsets
        /// in the methods only hit the right page controls while the window keeps this size and
        /// place.
        /// </summary>
        public FrmBrowser2()
        {
            InitializeComponent();
            this.Size = new Size(1080, 630);
            StartPosition = FormStartPosition.Manual;
            Location = new Point(0, 0);
        }

        /// <summary>
        /// The handler is attached before Navigate so the completion that ends sonrakiSayfayiBekle
        /// is caught. The wait blocks inside Load, pumping messages, until the first
        /// DocumentCompleted for this navigation arrives.
        /// </summary>
        private void FrmBrowser2_Load(object sender, EventArgs e)
        {
            WB2.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(WB2_DocumentCompleted);
            try
            {
                WB2.Navigate("www.kbs.gov.tr/TMYS/tmys/editGirisTmpTIFDetayExt.htm?e=0&a=2&islemId=27");
                sonrakiSayfayiBekle();
            }
            catch
            {
                // Only exceptions thrown synchronously by Navigate or the wait reach this catch. A
                // page that loads with an error still raises DocumentCompleted and ends the wait
                // normally.
                MessageBox.Show("WB2 Malzeme ekleme formu açılmıyor! Tekrar deneyiniz...");
            }

        }

        /// <summary>
        /// Resets the shared state flags to false so the rest of the program sees the run as
        /// stopped. A worker thread still running on FrmMain is aborted, which ends any automation
        /// step it was executing.
        /// </summary>
        private void FrmBrowser2_FormClosing(object sender, FormClosingEventArgs e)
        {
            FrmMain.gd.IslemDurumu = false;
            FrmMain.gd.SiteAcik = false;
            FrmMain.gd.SistemAcik = false;
            FrmMain.gd.IslemDevamDurum = false;
            FrmMain.gd.Running = false;
            if (FrmMain.runActionThread != null && FrmMain.runActionThread.IsAlive)
            {
                FrmMain.runActionThread.Abort();
            }
        }

        /// <summary>
        /// Runs for every completed document, including each frame, so the first one to finish ends
        /// a pending wait. It also clears SistemAcik, which affects the busy-text loops in KayitAra
        /// and EnvanterAktar.
        /// </summary>
        private void WB2_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            this.sayfaYuklendi = true;
            FrmMain.gd.SistemAcik = false;
        }

        /// <summary>
        /// Pumps messages until sayfaYuklendi is true without clearing it first, so it returns at
        /// once if the last load has already completed.
        /// </summary>
        private void bekle()
        {
            while (sayfaYuklendi == false)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Clearing the flag before looping is what makes this wait for a new load.
        /// DocumentCompleted is raised on the UI thread only while DoEvents pumps, so it cannot
        /// slip in between the reset and the loop.
        /// </summary>
        private void sonrakiSayfayiBekle()
        {
            sayfaYuklendi = false;
            while (this.sayfaYuklendi == false)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Example: "Kutu (10)" becomes "Kutu {(}10{)}", and "{" becomes "{{}". The $0 in the
        /// replacement puts each matched character back inside braces.
        /// </summary>
        private static string duzMetin(string metin)
        {
            // SendKeys reads + ^ % ~ ( ) { } [ ] as key codes, so each is sent in braces as itself.
            return Regex.Replace(metin, @"[+^%~(){}\[\]]", "{$0}");
        }

        /// <summary>
        /// Both flags in one call give a press and a release at the current cursor position, so
        /// callers move the cursor with SetCursorPos first. Callers mostly invoke it twice in a
        /// row, sometimes with a 100 ms sleep in between.
        /// </summary>
        public static void DoMouseClick() // Helper method to simulate mouse click in calling method
        {
            FareKontrol.mouse_event(FareKontrol.MOUSEEVENTF_LEFTDOWN | FareKontrol.MOUSEEVENTF_LEFTUP, 0, 0, 0, 0);
        }
        // İlk önce yapılacak işlem ilgili taşınırın Taşınır İşlemler modülünde kayıtlı olup olmadığını kontrol etmek.
        public void KayıtAra(string tasinirkod)
        {
            // If the search box or button ID is missing, the empty catch lets the method continue
            // and read whatever page is already shown.
            try
            {
                // tasinir kod struğu...ext-comp-1049
                WB2.Document.GetElementById("ext-comp-1049").InnerText = tasinirkod;
                WB2.Document.GetElementById("ext-gen190").InvokeMember("click");
            }
            catch { }
            try
            {
                // Because && binds tighter than ||, the loop runs while "Yükleniyor..." is shown,
                // or while "Lütfen Bekleyiniz..." is shown and SistemAcik is true. After
                // DocumentCompleted clears SistemAcik, only the first text keeps it waiting.
                while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1) && (FrmMain.gd.SistemAcik))
                {
                    Application.DoEvents();
                }
            }
            catch { }
            try
            {
                // Kayıt bulunamadı yazı sı..
                // The not-found text is matched with its trailing space.
                if (WB2.Document.Body.InnerText.IndexOf("Kayıt Bulunamadı. ") == -1)
                {
                    // Both loops scan the same div collection and stop at the first cell with the
                    // matching class, so the name and code come from the first grid row. If no
                    // such cell exists, BulunanMalzemeAd or BulunanTasinirKod keeps the value from
                    // an earlier call.
                    HtmlElementCollection elements = WB2.Document.GetElementsByTagName("div");
                    foreach (HtmlElement eleman in elements)
                    {
                        if (eleman.GetAttribute("className").Equals("x-grid3-cell-inner x-grid3-col-5"))
                        {
                            FrmMain.AVeri.BulunanMalzemeAd = eleman.InnerText.ToString();
                            break;
                        }
                    }
                    foreach (HtmlElement eleman in elements)
                    {
                        if (eleman.GetAttribute("className").Equals("x-grid3-cell-inner x-grid3-col-4"))
                        {
                            FrmMain.AVeri.BulunanTasinirKod = eleman.InnerText.ToString();
                            break;
                        }
                    }
                    // Only the searched code itself counts as a hit; "150.01.02" found for
                    // "150.01" does not, nor does a record with no code cell found.
                    if (FrmMain.AVeri.BulunanTasinirKod == tasinirkod)
                    { FrmMain.gd.KayitBulundu = true; }
                    else { FrmMain.gd.KayitBulundu = false; }
                }
                else
                {
                    FrmMain.gd.KayitBulundu = false;
                }
            }
            catch { FrmMain.gd.KayitBulundu = false; }
        }
        /// <summary>
        /// Searches for OrjinalTasinirKod, selects the first grid row by clicking at a stored
        /// offset, and reads the minimum-quantity cell. When that cell reads "0", the row is edited
        /// so the value becomes "1", and then two confirm clicks are sent. KayitBulundu is set only
        /// inside the found and not-found branches, so an exception before that point leaves its
        /// earlier value in place.
        /// </summary>
        public void AsgariMiktar() // Taşınır İşlemler modülündeki aranan kayıtın miktar bilgisinin girilmesi...
        {
            try
            {
                // tasinir kod struğu...ext-comp-1049
                WB2.Document.GetElementById("ext-comp-1049").InnerText = FrmMain.AVeri.OrjinalTasinirKod;
                WB2.Document.GetElementById("ext-gen190").InvokeMember("click");
            }
            catch { }
            try
            {
                // Unlike KayitAra, this wait does not depend on SistemAcik: either busy text keeps
                // it looping.
                while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1))
                {
                    Application.DoEvents();
                }
            }
            catch { }
            try
            {
                if (WB2.Document.Body.InnerText.IndexOf("Kayıt Bulunamadı. ") == -1)
                {
                    FrmMain.gd.KayitBulundu = true;
                    // Tik basma...
                    int x = this.Left + FrmMain.koordinatlar.AsgariMiktarTasinirTik_X;
                    int y = this.Top + FrmMain.koordinatlar.AsgariMiktarTasinirTik_Y;
                    // The form is brought to the front so the real mouse click lands on this
                    // window and not on whatever else is under the cursor. The DoEvents between
                    // the two clicks lets the page handle the first click before the second one.
                    this.Activate();
                    FareKontrol.SetCursorPos(x, y);
                    DoMouseClick();
                    Application.DoEvents();
                    DoMouseClick();
                    // The search scans every element on the page and takes the first cell with the
                    // column-10 class. If none is found, AsgariMiktar keeps its previous value.
                    foreach (HtmlElement item in WB2.Document.All)
                    {
                        if (item.GetAttribute("className") == "x-grid3-cell-inner x-grid3-col-10")
                        {
                            try
                            {
                                FrmMain.AVeri.AsgariMiktar = item.InnerText.ToString();
                                break;
                            }
                            catch
                            {
                                // This string can never equal "0", so a failed read skips the edit
                                // step below.
                                FrmMain.AVeri.AsgariMiktar = "aaaaaaaaaaaaaaaaaaaaaaaaa";
                                break;
                            }
                        }
                    }

                    // Only the exact text "0" triggers the edit. Text such as "0,00" or " 0" does
                    // not match.
                    if (FrmMain.AVeri.AsgariMiktar == "0")
                    {
                        // Düzenle Butonuna tıklayarak açılan sayfadaki yeri Asgari Miktarı 1 Yap.
                        WB2.Document.GetElementById("ext-gen194").InvokeMember("click");
                        WB2.Document.GetElementById("ext-comp-1043").InnerText = "1"; // asgari miktar
                        WB2.Document.GetElementById("ext-gen127").InvokeMember("click"); // Degistir Butonu
                        while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1))
                        {
                            Application.DoEvents();
                        }
                    }
                    // Tik basma...
                    x = this.Left + FrmMain.koordinatlar.KayitOnay_X;
                    y = this.Top + FrmMain.koordinatlar.KayitOnay_Y;
                    FareKontrol.SetCursorPos(x, y);
                    Application.DoEvents();
                    DoMouseClick();
                    Thread.Sleep(100);
                    DoMouseClick();
                    // The one-second pause gives the first confirmation time to open whatever the
                    // second click at (750,483) needs to hit.
                    Thread.Sleep(1000);

                    x = this.Left + 750;
                    y = this.Top + 483;
                    FareKontrol.SetCursorPos(x, y);
                    Application.DoEvents();
                    DoMouseClick();
                    Thread.Sleep(100);
                    DoMouseClick();
                }
                else
                {
                    FrmMain.gd.KayitBulundu = false;
                }
            }
            catch { }
        }
        /// <summary>
        /// Enters a stock record for the searched code: it selects the row, opens the edit form,
        /// and fills quantity, unit, intake amount, price and storage location, then saves and
        /// confirms. The quantity is written by element ID, while the other fields get a click at a
        /// fixed offset followed by SendKeys. When the code is not found, only KayitBulundu is
        /// cleared, and KayitBittimi keeps the true set at entry.
        /// </summary>
        public void EnvanterAktar() // Aranan taşınır için Envanter girişinin yapılması. (fazla bilgi alamadım bu işlem uzundur.)
        {
            // This starts as true. The branches below, and a step that fails, set it to false.
            FrmMain.gd.KayitBittimi = true;
            try
            {
                WB2.Document.GetElementById("ext-comp-1049").InnerText = FrmMain.AVeri.OrjinalTasinirKod;
                WB2.Document.GetElementById("ext-gen190").InvokeMember("click");
            }
            catch { }
            try
            {
                // As in KayitAra, "Lütfen Bekleyiniz..." only prolongs the wait while SistemAcik
                // is true.
                while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1) && (FrmMain.gd.SistemAcik))
                {
                    Application.DoEvents();
                }
            }
            catch { }

            // 2 tane işlem olacak. Kayıt Bulunamadı > Aranacak kayıt yoksa...
            // Envanter girişi...
            try
            {
                if (WB2.Document.Body.InnerText.IndexOf("Kayıt Bulunamadı. ") == -1)
                {
                    // If the focused element already reads "Tamam", a dialog is up, so the entry
                    // is skipped and KayitBittimi is set to false.
                    if (WB2.Document.ActiveElement.InnerText != "Tamam")
                    {
                        FrmMain.gd.KayitBulundu = true;
                        // Tik basma...
                        int x = this.Left + FrmMain.koordinatlar.AsgariMiktarTasinirTik_X;
                        int y = this.Top + FrmMain.koordinatlar.AsgariMiktarTasinirTik_Y;
                        this.Activate();
                        FareKontrol.SetCursorPos(x, y);
                        DoMouseClick();
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        // Düzenle Onayı...
                        WB2.Document.GetElementById("ext-gen194").InvokeMember("click");
                        Thread.Sleep(1000);
                        // CikistanKalanMiktarV is written with ToString, so its text follows the
                        // current culture's number format.
                        WB2.Document.GetElementById("ext-comp-1009").InnerText = FrmMain.AVeri.CikistanKalanMiktarV.ToString();
                        Thread.Sleep(500);
                        // Tik basma...
                        x = this.Left + 720; //720
                        y = this.Top + 226; //226
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        // Birim biliglerini gir...
                        SendKeys.Send(duzMetin(FrmMain.AVeri.OlcuBirim.Trim()));
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(500);
                        // Tik basma...
                        y = this.Top + 246;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        // Alımiçin Tik basma...
                        x = this.Left + 676;//676
                        y = this.Top + 269;//269
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        // The intake amount is always typed as "1".
                        SendKeys.Send("1");
                        Thread.Sleep(100);
                        Application.DoEvents();

                        //22.10.2013 yeni versiyondaki fiyat girişi Rakamlı fiyat şeklinde yapılacak...
                        Application.DoEvents();
                        // Tik basma...
                        x = this.Left + 658; //658
                        y = this.Top + 350; //350
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        // Fiyat biliglerini gir...
                        FrmMain.AVeri.KdvliBirimFiyat = FrmMain.AVeri.KdvliBirimFiyat.Replace(",", ".");
                        SendKeys.Send(FrmMain.AVeri.KdvliBirimFiyat);
                        Thread.Sleep(100);
                        Application.DoEvents();
                        // Tik basma...
                        x = this.Left + 720;
                        y = this.Top + 377;//377
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Thread.Sleep(100);
                        // Three clicks are sent here, where the other fields get two, before the
                        // storage name is typed.
                        DoMouseClick();
                        Thread.Sleep(500);
                        Application.DoEvents();
                        SendKeys.Send(duzMetin(FrmMain.AVeri.AmbarAd.Trim()));
                        Thread.Sleep(100);
                        Application.DoEvents();
                        // Ambar biliglerini gir...
                        // Tik basma...
                        y = this.Top + 397;//397
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        Thread.Sleep(200);
                        // Düzenle Onayı...
                        WB2.Document.GetElementById("ext-gen35").InvokeMember("click");
                        try
                        {
                            while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1))
                            {
                                Application.DoEvents();
                            }
                            FrmMain.gd.Kaydedildi = true;
                        }
                        catch
                        {
                            FrmMain.gd.Kaydedildi = false;
                        }
                        // Tik basma...
                        x = this.Left + FrmMain.koordinatlar.KayitOnay_X;
                        y = this.Top + FrmMain.koordinatlar.KayitOnay_Y;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        // Completion is judged by the focused element's text after the confirm
                        // clicks. It counts as complete only when that text is "Tamam".
                        if (WB2.Document.ActiveElement.InnerText == "Tamam")
                        {
                            FrmMain.gd.KayitBittimi = true;
                        }
                        else
                        {
                            FrmMain.gd.KayitBittimi = false;
                        }
                    }
                    else
                    {
                        FrmMain.gd.KayitBittimi = false;
                    }
                }
                else
                {
                    FrmMain.gd.KayitBulundu = false;
                }
            }
            catch { FrmMain.gd.KayitBittimi = false; }
        }
        /// <summary>
        /// Runs the same entry sequence as EnvanterAktar with three differences. It also writes
        /// GirisTarih into its own field by element ID, its click offsets are shifted to a
        /// different layout (for example the unit field at y 211 instead of 226), and its first
        /// wait ignores SistemAcik. Callers pick the method that matches the page layout they face,
        /// since each offset only fits one layout.
        /// </summary>
        public void EnvanterAktar2() // Aranan taşınır için Envanter girişinin yapılması. (fazla bilgi alamadım bu işlem uzundur.)
        {
            FrmMain.gd.KayitBittimi = true;
            try
            {
                WB2.Document.GetElementById("ext-comp-1049").InnerText = FrmMain.AVeri.OrjinalTasinirKod;
                WB2.Document.GetElementById("ext-gen190").InvokeMember("click");
            }
            catch { }
            try
            {
                while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1))
                {
                    Application.DoEvents();
                }
            }
            catch { }
            // 2 tane işlem olacak. Kayıt Bulunamadı > Aranacak kayıt yoksa...
            // Envanter girişi...
            try
            {
                if (WB2.Document.Body.InnerText.IndexOf("Kayıt Bulunamadı. ") == -1)
                {
                    if (WB2.Document.ActiveElement.InnerText != "Tamam")
                    {
                        FrmMain.gd.KayitBulundu = true;
                        // Tik basma...
                        int x = this.Left + FrmMain.koordinatlar.AsgariMiktarTasinirTik_X;
                        int y = this.Top + FrmMain.koordinatlar.AsgariMiktarTasinirTik_Y;
                        this.Activate();
                        FareKontrol.SetCursorPos(x, y);
                        DoMouseClick();
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        // Düzenle Onayı...
                        WB2.Document.GetElementById("ext-gen194").InvokeMember("click");
                        Thread.Sleep(1000);
                        WB2.Document.GetElementById("ext-comp-1009").InnerText = FrmMain.AVeri.CikistanKalanMiktarV.ToString();
                        Thread.Sleep(500);
                        // Giriş tarih girişi
                        // 22.10.2013 yeni versiyondaki girişi otomatik almadığı için give tarihi 1900 yılı dan başlayıp yazmak için elemanda
                        // yazarak yolluyorum
                        WB2.Document.GetElementById("ext-comp-1019").InnerText = FrmMain.AVeri.GirisTarih.ToString();
                        Thread.Sleep(500);
                        // Tik basma...
                        x = this.Left + 721;
                        y = this.Top + 211;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        // Birim biliglerini gir...
                        SendKeys.Send(duzMetin(FrmMain.AVeri.OlcuBirim.Trim()));
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(500);
                        // Tik basma...
                        y = this.Top + 231;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        Thread.Sleep(100);
                        Application.DoEvents();
                        // Alımiçin Tik basma...
                        x = this.Left + 662;
                        y = this.Top + 262;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        SendKeys.Send("1");
                        Thread.Sleep(100);
                        Application.DoEvents();

                        //22.10.2013 yeni versiyondaki fiyat girişi Rakamlı fiyat şeklinde yapılacak...
                        Thread.Sleep(500);
                        // Tik basma...
                        x = this.Left + 665;
                        y = this.Top + 336;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        // Fiyat biliglerini gir...
                        FrmMain.AVeri.KdvliBirimFiyat = FrmMain.AVeri.KdvliBirimFiyat.Replace(",", ".");
                        SendKeys.Send(FrmMain.AVeri.KdvliBirimFiyat);
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(500);
                        // Tik basma...
                        x = this.Left + 723;
                        y = this.Top + 361;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Thread.Sleep(500);
                        Application.DoEvents();
                        // The storage name is escaped through duzMetin, like the unit, so
                        // characters SendKeys treats as special are typed literally.
                        SendKeys.Send(duzMetin(FrmMain.AVeri.AmbarAd.Trim()));
                        Thread.Sleep(100);
                        Application.DoEvents();
                        Thread.Sleep(200);
                        // Ambar biliglerini gir...
                        // Tik basma...
                        x = this.Left + 680;
                        y = this.Top + 385;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        Application.DoEvents();
                        Thread.Sleep(200);
                        // Düzenle Onayı...
                        WB2.Document.GetElementById("ext-gen35").InvokeMember("click");
                        try
                        {
                            while ((WB2.Document.Body.InnerText.IndexOf("Yükleniyor...") > -1) || (WB2.Document.Body.InnerText.IndexOf("Lütfen Bekleyiniz...") > -1))
                            {
                                Application.DoEvents();
                            }
                            FrmMain.gd.Kaydedildi = true;
                        }
                        catch
                        {
                            FrmMain.gd.Kaydedildi = false;
                        }
                        // Tik basma...
                        x = this.Left + FrmMain.koordinatlar.KayitOnay_X;
                        y = this.Top + FrmMain.koordinatlar.KayitOnay_Y;
                        FareKontrol.SetCursorPos(x, y);
                        Application.DoEvents();
                        DoMouseClick();
                        Thread.Sleep(100);
                        DoMouseClick();
                        if (WB2.Document.ActiveElement.InnerText == "Tamam")
                        {
                            FrmMain.gd.KayitBittimi = true;
                        }
                        else
                        {
                            FrmMain.gd.KayitBittimi = false;
                        }
                    }
                    else
                    {
                        FrmMain.gd.KayitBittimi = false;
                    }
                }
                else
                {
                    FrmMain.gd.KayitBulundu = false;
                }
            }
            catch { FrmMain.gd.KayitBittimi = false; }
        }
        /// <summary>
        /// Verilen ID'ye sahip elemanın tarayıcının görünen alanı içinde olup olmadığını denetler.
        /// Eleman yoksa argüman exception fırlatılır.
        /// </summary>
        /// <param name="web"></param>
        /// <param name="elementID"></param>
        /// <returns></returns>
        private bool isElementVisible(WebBrowser web, string elementID)
        {
            // Throws for a missing ID, so callers need a try block or a known ID.
            HtmlElement el = web.Document.All[elementID];
            if (el == null)
            {
                throw new ArgumentException(elementID + " Böyle bir nesne yok.");
            }
            // Adding each offsetParent's offset turns the element's parent-relative position into
            // page coordinates. Example: an element at (10,500) inside a parent at (0,200) with no
            // further parent ends up at (10,700).
            HtmlElement parent = el.OffsetParent;
            int elX, elY;
            Rectangle webRect, elRect;
            elX = el.OffsetRectangle.X;
            elY = el.OffsetRectangle.Y;
            while (parent != null)
            {
                elX += parent.OffsetRectangle.X;
                elY += parent.OffsetRectangle.Y;
                parent = parent.OffsetParent;
            }
            // The viewport rectangle starts at the scroll position of the HTML element and has the
            // control's size. With scrollTop 300 and height 630 it covers y 300 to 930, so the
            // element at y 700 counts as visible.
            int scrollOffsetY = web.Document.GetElementsByTagName("HTML")[0].ScrollTop;
            int scrollOffsetX = web.Document.GetElementsByTagName("HTML")[0].ScrollLeft;
            webRect = new Rectangle(scrollOffsetX, scrollOffsetY, web.Width, web.Height);
            // The element size comes from ClientRectangle, and any overlap with the viewport
            // counts as visible, even a single pixel.
            elRect = new Rectangle(elX, elY, el.ClientRectangle.Width, el.ClientRectangle.Height);
            if (webRect.IntersectsWith(elRect) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// The button is hidden, so this runs only if the click is raised some other way.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        { Close(); }

        /// <summary>
        /// KeyPreview is on, so the form sees key presses before its child controls, and either
        /// case of 'p' closes it. Closing runs FrmBrowser2_FormClosing, which stops the automation.
        /// </summary>
        private void FrmBrowser2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar.Equals('p') || e.KeyChar.Equals('P'))
            { Close(); }
        }

        /// <summary>
        /// Frees the designer container when disposing, then lets the base form dispose its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser fills the form and suppresses script error dialogs, so such dialogs don't
        /// pop up during the run. Controls added earlier sit above later ones, so the red warning
        /// label is drawn over the docked browser. KeyPreview is enabled here for the close-key
        /// handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBrowser2));
            this.WB2 = new System.Windows.Forms.WebBrowser();
            this.label2 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // WB2
            // 
            this.WB2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WB2.Location = new System.Drawing.Point(0, 0);
            this.WB2.MinimumSize = new System.Drawing.Size(20, 20);
            this.WB2.Name = "WB2";
            this.WB2.ScriptErrorsSuppressed = true;
            this.WB2.Size = new System.Drawing.Size(1165, 622);
            this.WB2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.White;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(246, 533);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(489, 50);
            this.label2.TabIndex = 2;
            this.label2.Text = "İşleminiz bitinceye kadar Bekleyiniz.\r\nFarenizi işlem süresince hareket ettirmeyin" +
    "iz.";
            // 
            // button1
            // 
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.Location = new System.Drawing.Point(800, 560);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(90, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // FrmBrowser2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1165, 622);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.WB2);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FrmBrowser2";
            this.Text = "Envanter Girişi - PelvoRia Aktarım Programı";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBrowser2_FormClosing);
            this.Load += new System.EventHandler(this.FrmBrowser2_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FrmBrowser2_KeyPress);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
