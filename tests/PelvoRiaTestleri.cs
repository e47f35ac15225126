/*
 * These xUnit tests fix how a tasinir code is built from the level fields, that browser steps
 * report failure when no page is loaded, how ListeYukle parses a list file, and how dosyaOlustur
 * treats new and existing files. OrjinalTasinirKodD and the browser steps read and write FrmMain's
 * static AVeri and gd, so the tests set those fields before acting and check them afterwards.
 */
using System;
using System.IO;
using System.Drawing;
using PelvoRia;
using Xunit;

// FrmMain's shared state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelvoRia.Tests
{
    public class AktarilanVerilerTestleri
    {
        /// <summary>
        /// HesapKod is always 150. duzeyler needs five items, or the indexing throws.
        /// </summary>
        private static string Kod(int duzey, params string[] duzeyler)
        {
            FrmMain.AVeri = new AktarilanVeriler { HesapKod = "150", Duz1Kod = duzeyler[0], Duz2Kod = duzeyler[1], Duz3Kod = duzeyler[2], Duz4Kod = duzeyler[3], Duz5Kod = duzeyler[4] };
            // The method reads FrmMain.AVeri, not the instance it is called on.
            return new AktarilanVeriler().OrjinalTasinirKodD(duzey);
        }

        [Fact]
        public void SeviyelerNoktaIleBirlesir()
        {
            Assert.Equal("150.01.02.03.04.05", Kod(5, "01", "02", "03", "04", "05"));
        }

        [Fact]
        public void TireIleBaslayanSeviyeNoktasizEklenirVeZinciriBitirir()
        {
            // In the first case, 01 gets a dot, '-' is added bare, and the chain stops, so 03 is
            // never read. In the second, depth 1 reads only the '-' level.
            Assert.Equal("150.01-", Kod(5, "01", "-", "03", "", null));
            Assert.Equal("150-", Kod(1, "-", "02", "03", "04", "05"));
        }

        [Fact]
        public void DuzeyOkunanDerinligiSinirlar()
        {
            // Depth 4 leaves out the fifth level. Depth 2 stops at 02 before it reaches the empty
            // third.
            Assert.Equal("150.01.02", Kod(2, "01", "02", "", null, null));
            Assert.Equal("150.01.02.03.04", Kod(4, "01", "02", "03", "04", null));
        }

        [Fact]
        public void BirIleBesDisindakiDuzeyBosVerir()
        {
            // Out of range, the result is empty, not even HesapKod.
            Assert.Equal("", Kod(0, "01", "02", "03", "04", "05"));
            Assert.Equal("", Kod(6, "01", "02", "03", "04", "05"));
        }
    }

    public class FrmBrowser2Testleri
    {
        [Fact]
        public void SabitBoyuttaVeIkonuylaAcilir()
        {
            using (FrmBrowser2 form = new FrmBrowser2())
            {
                Assert.NotNull(form.Icon);
                // Size and origin are fixed, because koordinatBilgileri's click offsets are
                // measured from Left/Top inside this size.
                Assert.Equal(new Size(1080, 630), form.Size);
                Assert.Equal(new Point(0, 0), form.Location);
            }
        }

        [Fact]
        public void HataVerenAdimBasariSayilmaz()
        {
            using (FrmBrowser2 form = new FrmBrowser2())
            {
                // No page is loaded, so every step fails on the missing document.
                FrmMain.gd.KayitBulundu = true;
                form.KayıtAra("150.01");
                Assert.False(FrmMain.gd.KayitBulundu);
                form.EnvanterAktar();
                Assert.False(FrmMain.gd.KayitBittimi);
                form.EnvanterAktar2();
                Assert.False(FrmMain.gd.KayitBittimi);
            }
        }
    }

    public class FrmMainTestleri
    {
        [Fact]
        public void ListeKayitlariKodlariylaYuklenir()
        {
            // A fresh folder, so AktifDizin can be compared exactly.
            string dizin = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dizin);
            string dosya = Path.Combine(dizin, "liste.txt");
            // The last row's six semicolons give seven values for seven headers, with empty levels
            // after the '-'.
            File.WriteAllLines(dosya, new[] {
                "HesapKod;Duz1Kod;Duz2Kod;Duz3Kod;Duz4Kod;Duz5Kod;AmbarAd",
                "150;01;02;03;04;05;Merkez",
                "253;02;-;;;;Depo" });
            using (FrmMain form = new FrmMain())
            {
                form.ListeYukle(dosya);
                Assert.Equal(2, form.Kayitlar.Count);
                Assert.Equal("150.01.02.03.04.05", form.Kayitlar[0].OrjinalTasinirKod);
                Assert.Equal("Merkez", form.Kayitlar[0].AmbarAd);
                Assert.Equal("253.02-", form.Kayitlar[1].OrjinalTasinirKod);
                Assert.Equal(dizin, FrmMain.gd.AktifDizin);
            }
        }
    }

    public class dosyaIslemleriTestleri
    {
        [Fact]
        public void EksikDosyayiOlustururVarOlaninIceriginiKorur()
        {
            string dizin = Path.GetTempPath();
            string ad = Guid.NewGuid() + ".txt";
            string yol = dosyaIslemleri.dosyaOlustur(dizin, ad);
            Assert.Equal(Path.Combine(dizin, ad), yol);
            // The missing file was created empty.
            Assert.Equal("", File.ReadAllText(yol));
            File.WriteAllText(yol, "kayit");
            dosyaIslemleri.dosyaOlustur(dizin, ad);
            // The second call left the existing content alone.
            Assert.Equal("kayit", File.ReadAllText(yol));
        }
    }
}
