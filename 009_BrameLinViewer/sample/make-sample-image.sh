#!/bin/sh
# Writes a CHDU image for the viewer with the product's own code (BramelinDrvAPI + BramelinDrv): the register is
# initialised with AU (a key store with a self-signed certificate made by openssl) and IU, then 3 receipts are
# written while the eKasa service is down (kept unsent), the eKasa stand-in (stubs/ekasa) is started and 5 receipts,
# a deposit and a withdrawal are sent, then the daily closure the register computes (PredbeznaUzavierka) is written
# as the API writes a closure, and two service messages.
# Usage: sh make-sample-image.sh <image.chdu> [<out folder, default out>]
# Needs: dotnet build 009_BrameLinViewer/BrameLinViewer.csproj and stubs/ekasa/EKasaStub.csproj (same out folder).
set -e
IMAGE=$(cd "$(dirname "$1")" && pwd)/$(basename "$1")
OUT=$(cd "${2:-out}" && pwd)
BIN=$OUT/BrameLinViewer
T=$(mktemp -d)
mkdir -p $T/sablony
cp $BIN/sablony/* $T/sablony/
sed -i "s#http://127.0.0.1:8765/ekasa/#http://127.0.0.1:8766/ekasa/#" $T/sablony/nastavenia.xml
openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=88812345678900001 -keyout $T/k.pem -out $T/c.pem 2>/dev/null
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey $T/k.pem -in $T/c.pem -out $T/au.p12 -passout pass:heslo
rm -f "$IMAGE"
cat > $T/make.cs <<CS
string dic = "2020123456", dkp = "88812345678900001", heslo = "heslo";
System.Func<string, BramelinDrvAPI.BramelinDrvAPISettings> settings = d => {
  var s = new BramelinDrvAPI.BramelinDrvAPISettings(); s.DKP = d; s.DIC = dic; s.Heslo = heslo; s.PrintTemplatesPath = "$T/sablony";
  s.ChduSettings.PortName = "$IMAGE"; return s; };
System.Func<double, string, BramelinDrvAPI.PokladnicnyDokladParams> receipt = (cena, nazov) => {
  var pd = new BramelinDrvAPI.PokladnicnyDokladParams(); pd.TlacVystup = BramelinDrvAPI.TlacVystup.Nie;
  var p = new BramelinDrvAPI.PokladnicnyDokladPolozka(BramelinDrvAPI.PokladnicnyDokladTypPolozky.K);
  p.Nazov = nazov; p.Pocet = 1; p.Cena = cena; p.SadzbaDPH = 23; p.UrovenDPH = BramelinDrvAPI.UrovenDPH.H;
  pd.PridajPolozku(p); pd.Suma = cena; return pd; };
var setup = new BramelinDrvAPI.BramelinDrvAPI();
System.Console.WriteLine("Init: " + setup.Init(settings("44445621")).OK);
setup.NahrajAU("<AuthData><Dic>" + dic + "</Dic><CashRegisterCode>" + dkp + "</CashRegisterCode><KeyStoreType>PKCS12</KeyStoreType><CertificateAlias>" + dkp + "</CertificateAlias><Data>" + System.Convert.ToBase64String(System.IO.File.ReadAllBytes("$T/au.p12")) + "</Data></AuthData>", heslo);
System.Console.WriteLine("IU: " + setup.NahrajIU("<IdentityData><Dic>" + dic + "</Dic><Ico>12345678</Ico><CorporateBodyFullName>Predajca s.r.o.</CorporateBodyFullName><PhysicalAddress><Country>SK</Country><Municipality>Bratislava</Municipality><StreetName>Hlavna</StreetName><BuildingNumber>1</BuildingNumber><PostalCode>81101</PostalCode></PhysicalAddress><OrganizationUnit><OrganizationUnitName>Predajna</OrganizationUnitName><CashRegisterCode>" + dkp + "</CashRegisterCode><CashRegisterType>STANDARD</CashRegisterType></OrganizationUnit></IdentityData>").OK);
setup.Close();
var api = new BramelinDrvAPI.BramelinDrvAPI();
System.Console.WriteLine("Init: " + api.Init(settings(dkp)).OK);
string[] names = { "Rozok", "Mlieko", "Chlieb", "Maslo", "Syr" };
for (int i = 0; i < 3; i++) System.Console.WriteLine("doklad (offline): " + api.PokladnicnyDoklad(receipt(1.20 + i, names[i % 5])).OK);
var ekasa = new EKasaStub.EKasaService("http://127.0.0.1:8766/ekasa/"); ekasa.Start();
for (int i = 3; i < 8; i++) System.Console.WriteLine("doklad: " + api.PokladnicnyDoklad(receipt(1.20 + i, names[i % 5])).OK);
var vklad = new BramelinDrvAPI.VkladParams(); vklad.Suma = 50; System.Console.WriteLine("vklad: " + api.Vklad(vklad).OK);
var vyber = new BramelinDrvAPI.VyberParams(); vyber.Suma = 20; System.Console.WriteLine("vyber: " + api.Vyber(vyber).OK);
ekasa.Dispose();
var pz = api.PredbeznaUzavierka(new BramelinDrvAPI.PredbeznaUzavierkaPars() { TlacVystup = BramelinDrvAPI.TlacVystup.Nie });
api.Close();
var drv = new BramelinDrv.CHDU.ChduDriver(new BramelinDrv.CHDU.BrameLinFilePort() { PortName = "$IMAGE" }, null);
drv.ResetDevice();
drv.WriteBytes(BramelinDrv.CHDU.EMessageType.DailyFinancialStatement, BramelinDrv.CHDU.BConvert.GetObjectBytes(pz.DennaUzavierka), drv.CreateMessageStamp(), false);
drv.WriteServiceMessage(new BramelinDrv.CHDU.Messages.ServiceMessage(BramelinDrv.CHDU.EServiceMessage.SM_UserServiceEntry, 1, "Servisny zasah"));
drv.WriteServiceMessage(new BramelinDrv.CHDU.Messages.ServiceMessage(BramelinDrv.CHDU.EServiceMessage.SM_ProgramVersionChanged, 2, "Nova verzia programu"));
System.Console.WriteLine("blocks: " + drv.GetUsedBlockCount());
drv.StopDevice();
CS
cp $OUT/EKasaStub/EKasaStub.exe $T/
cd $BIN && csharp -r:BramelinDrv.dll -r:BramelinDrvAPI.dll -r:TalterixPosLib.dll -r:$T/EKasaStub.exe $T/make.cs
rm -rf $T
