#!/bin/sh
# Prepares the CHDU image of the REST host (web/data/pokladnica.chdu): initialises it the way the manager (007) does,
# with the service DKP, and loads an AU (a key store with a self-signed certificate made by openssl) and the IU of
# the register configured in web.config (DKP 88812345678900001, DIC 2020123456, password "heslo").
# Usage: sh pripravit-pokladnicu.sh <web root, e.g. out/BramelinDrvAPI/web>
set -e
ROOT=$(cd "${1:-.}" && pwd)
DKP=88812345678900001
DIC=2020123456
HESLO=heslo
T=$(mktemp -d)
openssl req -x509 -newkey rsa:2048 -nodes -days 365 -subj /CN=$DKP -keyout $T/k.pem -out $T/c.pem 2>/dev/null
openssl pkcs12 -export -keypbe PBE-SHA1-3DES -certpbe PBE-SHA1-3DES -macalg sha1 -inkey $T/k.pem -in $T/c.pem -out $T/au.p12 -passout pass:$HESLO
echo "<AuthData><Dic>$DIC</Dic><CashRegisterCode>$DKP</CashRegisterCode><KeyStoreType>PKCS12</KeyStoreType><Data>$(base64 -w0 $T/au.p12)</Data></AuthData>" > $T/au.xml
echo "<IdentityData><Dic>$DIC</Dic><Ico>12345678</Ico><CorporateBodyFullName>Predajca s.r.o.</CorporateBodyFullName><PhysicalAddress><Country>SK</Country><Municipality>Bratislava</Municipality><StreetName>Hlavna</StreetName><BuildingNumber>1</BuildingNumber><PostalCode>81101</PostalCode></PhysicalAddress><OrganizationUnit><OrganizationUnitName>Predajna</OrganizationUnitName><CashRegisterCode>$DKP</CashRegisterCode><CashRegisterType>STANDARD</CashRegisterType></OrganizationUnit></IdentityData>" > $T/iu.xml
cat > $T/setup.cs <<CS
var api = new BramelinDrvAPI.BramelinDrvAPI();
var s = new BramelinDrvAPI.BramelinDrvAPISettings();
s.DKP = "44445621"; s.Heslo = "$HESLO"; s.PrintTemplatesPath = "$ROOT/bin/sablony";
s.ChduSettings.PortName = "$ROOT/data/pokladnica.chdu";
var r = api.Init(s);
System.Console.WriteLine("Init: " + r.OK + " " + r.Message);
r = api.NahrajAU(System.IO.File.ReadAllText("$T/au.xml"), "$HESLO");
System.Console.WriteLine("AU: " + r.OK + " " + r.Message);
r = api.NahrajIU(System.IO.File.ReadAllText("$T/iu.xml"));
System.Console.WriteLine("IU: " + r.OK + " " + r.Message);
api.Close();
CS
mkdir -p "$ROOT/data"
cd "$ROOT/bin" && csharp -r:BramelinDrv.dll -r:BramelinDrvAPI.dll -r:TalterixPosLib.dll $T/setup.cs
rm -rf $T
