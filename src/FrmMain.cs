/*
 * Loads a ';'-separated list file into records and shows them in the grid. On start it runs the
 * chosen FrmBrowser2 job for each record on a background thread, and appends one result line per
 * record to sonuc.txt in the list's folder. The current record and the run flags sit in static
 * fields, so the worker, the browser form and the tests all see the same state. Invoke blocks
 * until each job returns, so the flags Aktar reads afterwards belong to that record.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace PelvoRia
{
    /// <summary>
    /// Loads the list of records, and runs the chosen FrmBrowser2 job for each of them on a worker
    /// thread. Holds the state the other classes share.
    /// </summary>
    public class FrmMain : Form
    {
        /// <summary>
        /// The jobs report through this shared instance, for example KayitBulundu and KayitBittimi,
        /// which Aktar writes to the result line after each job.
        /// </summary>
        public static genelDegiskenler gd = new genelDegiskenler();
        public static AktarilanVeriler AVeri = new AktarilanVeriler();
        public static koordinatBilgileri koordinatlar = new koordinatBilgileri();
        public static Thread runActionThread;
        private List<AktarilanVeriler> kayitlar = new List<AktarilanVeriler>();
        private FrmBrowser2 frmBrowser2;
        private string sonucDosyasi;
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private ComboBox cmbIslem;
        private Button btnListeYukle;
        private Button btnBaslat;

        public FrmMain()
        {
            InitializeComponent();
            // Starts on Kayıt Ara (index 0). Without this, SelectedIndex is -1, and IslemYap's
            // switch would match no case.
            cmbIslem.SelectedIndex = 0;
        }

        public List<AktarilanVeriler> Kayitlar
        {
            get { return kayitlar; }
        }

        private void btnListeYukle_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    ListeYukle(ofd.FileName);
                }
            }
        }

        /// <summary>
        /// The first line names AktarilanVeriler's properties separated by ';', and each line below
        /// it holds one record's values in that order.
        /// </summary>
        public void ListeYukle(string dosyaAdi)
        {
            try
            {
                // An empty file has no satirlar[0], so the load drops into the catch.
                string[] satirlar = File.ReadAllLines(dosyaAdi);
                string[] basliklar = satirlar[0].Split(';');
                List<AktarilanVeriler> liste = new List<AktarilanVeriler>();
                // Starts at 1 to skip the header line.
                for (int i = 1; i < satirlar.Length; i++)
                {
                    string[] degerler = satirlar[i].Split(';');
                    // OrjinalTasinirKodD reads FrmMain.AVeri, so the record must stand there.
                    AVeri = new AktarilanVeriler();
                    for (int j = 0; j < basliklar.Length; j++)
                    {
                        // An unknown header makes GetProperty return null, and a row with fewer
                        // values than headers overruns degerler. Either one ends the whole load in
                        // the catch. Values are set as strings, so each named property must take a
                        // string.
                        typeof(AktarilanVeriler).GetProperty(basliklar[j].Trim()).SetValue(AVeri, degerler[j]);
                    }
                    // Example: the row 253;02;-;;;; gives 253.02-. The '-' level is added without
                    // a dot and ends the chain.
                    AVeri.OrjinalTasinirKod = AVeri.OrjinalTasinirKodD(5);
                    liste.Add(AVeri);
                }
                // Set only after every row has parsed, so a failed load leaves the previous list
                // in place.
                kayitlar = liste;
                dataGridView1.DataSource = kayitlar;
                // btnBaslat_Click creates the result file in this folder.
                gd.AktifDizin = Path.GetDirectoryName(Path.GetFullPath(dosyaAdi));
            }
            catch
            {
                hatalar.Genelhata();
            }
        }

        private void btnBaslat_Click(object sender, EventArgs e)
        {
            try
            {
                // The file is created if it is missing, and existing lines are kept, so new
                // results are added below earlier runs.
                sonucDosyasi = dosyaIslemleri.dosyaOlustur(gd.AktifDizin, "sonuc.txt");
            }
            catch
            {
                hatalar.Genelhata();
                return;
            }
            // Copied once per run, so changing the combo during a run does not change the job.
            gd.ListeSecim = cmbIslem.SelectedIndex;
            gd.IslemDurumu = true;
            gd.SiteAcik = true;
            gd.SistemAcik = true;
            gd.IslemDevamDurum = true;
            // Aktar checks this before each record. Clearing it stops the run before the next
            // record.
            gd.Running = true;
            frmBrowser2 = new FrmBrowser2();
            frmBrowser2.Show();
            runActionThread = new Thread(Aktar);
            // A background thread does not keep the process alive once the forms close.
            runActionThread.IsBackground = true;
            runActionThread.Start();
        }

        private void Aktar()
        {
            // foreach keeps the list it started with, even if ListeYukle replaces the field during
            // the run.
            foreach (AktarilanVeriler kayit in kayitlar)
            {
                if (!gd.Running)
                {
                    break;
                }
                // IslemYap and the jobs read the record from AVeri, not from kayit.
                AVeri = kayit;
                // The jobs use WB2.Document and Application.DoEvents, which belong to the form's
                // own thread.
                frmBrowser2.Invoke(new MethodInvoker(IslemYap));
                gd.SatirSayac++;
                string sonuc = AVeri.OrjinalTasinirKod + ";" + gd.KayitBulundu;
                // Job 1 adds nothing, job 0 adds what was found, and jobs 2 and 3 add the saved
                // and finished flags.
                if (gd.ListeSecim == 0)
                {
                    sonuc = sonuc + ";" + AVeri.BulunanTasinirKod + ";" + AVeri.BulunanMalzemeAd;
                }
                else if (gd.ListeSecim > 1)
                {
                    sonuc = sonuc + ";" + gd.Kaydedildi + ";" + gd.KayitBittimi;
                }
                // Each line is written as soon as its record finishes, so the results so far stay
                // in the file if the run stops.
                File.AppendAllText(sonucDosyasi, sonuc + Environment.NewLine);
            }
        }

        private void IslemYap()
        {
            switch (gd.ListeSecim)
            {
                case 0: frmBrowser2.KayıtAra(AVeri.OrjinalTasinirKod); break;
                case 1: frmBrowser2.AsgariMiktar(); break;
                case 2: frmBrowser2.EnvanterAktar(); break;
                case 3: frmBrowser2.EnvanterAktar2(); break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The combo items' order gives the indices 0 to 3 that IslemYap and Aktar switch on.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.cmbIslem = new System.Windows.Forms.ComboBox();
            this.btnListeYukle = new System.Windows.Forms.Button();
            this.btnBaslat = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.Location = new System.Drawing.Point(12, 41);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(760, 408);
            this.dataGridView1.TabIndex = 3;
            // 
            // cmbIslem
            // 
            this.cmbIslem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIslem.Items.AddRange(new object[] {
            "Kayıt Ara",
            "Asgari Miktar",
            "Envanter Aktar",
            "Envanter Aktar (Giriş Tarihli)"});
            this.cmbIslem.Location = new System.Drawing.Point(118, 14);
            this.cmbIslem.Name = "cmbIslem";
            this.cmbIslem.Size = new System.Drawing.Size(200, 21);
            this.cmbIslem.TabIndex = 1;
            // 
            // btnListeYukle
            // 
            this.btnListeYukle.Location = new System.Drawing.Point(12, 12);
            this.btnListeYukle.Name = "btnListeYukle";
            this.btnListeYukle.Size = new System.Drawing.Size(100, 23);
            this.btnListeYukle.TabIndex = 0;
            this.btnListeYukle.Text = "Liste Yükle";
            this.btnListeYukle.UseVisualStyleBackColor = true;
            this.btnListeYukle.Click += new System.EventHandler(this.btnListeYukle_Click);
            // 
            // btnBaslat
            // 
            this.btnBaslat.Location = new System.Drawing.Point(324, 12);
            this.btnBaslat.Name = "btnBaslat";
            this.btnBaslat.Size = new System.Drawing.Size(100, 23);
            this.btnBaslat.TabIndex = 2;
            this.btnBaslat.Text = "Başlat";
            this.btnBaslat.UseVisualStyleBackColor = true;
            this.btnBaslat.Click += new System.EventHandler(this.btnBaslat_Click);
            // 
            // FrmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 461);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.btnBaslat);
            this.Controls.Add(this.cmbIslem);
            this.Controls.Add(this.btnListeYukle);
            this.Name = "FrmMain";
            this.Text = "PelvoRia Aktarım Programı";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
