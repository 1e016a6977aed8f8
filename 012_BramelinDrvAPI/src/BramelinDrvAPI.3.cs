/*
 * Provides the private operations behind this partial API class over CHDU storage. These cover
 * repairing a damaged offline receipt from corrected XML or a new creation date, replacing the
 * CHDU, writing correction and exception records, and activating a license. They also read single
 * blocks or whole messages, trace whether a receipt was sent, list unsent messages and export
 * storage. Most methods get a ChduDriver through ajl() and store records with WriteMessage or
 * WriteCorrectMessage. Both repair overloads start from the block returned by ajr() and can then
 * send unsent messages with a 2000 ms timeout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;

using BramelinDrv;
using BramelinDrv.CHDU;
using BramelinDrv.CHDU.Messages;

using BramelinDrv.WebClient;

namespace BramelinDrvAPI {
	public partial class BramelinDrvAPI {

		/// <summary>
		/// Repairs the damaged offline receipt by replacing its stored request with caller-supplied
		/// XML. It proceeds only when the status check passes, a damaged block exists and that
		/// block's id equals pars.BlockId. The stored message and the corrected XML must then agree
		/// on six totals. The message type is moved to its repair-sent counterpart, the stamp
		/// points at the repaired block, and the message is written through WriteMessage.
		/// </summary>
		private OpravaOfflineDokladuStatus tu(OpravaOfflineDokladuPars pars)
		{
			BramelinStatus bramelinStatus = akf(false);
			if (!bramelinStatus.OK) {
				return new OpravaOfflineDokladuStatus(bramelinStatus);
			}
			PoskodenyOfflineDokladStatus poskodenyStatus = ajr();
			if (!poskodenyStatus.OK) {
				OpravaOfflineDokladuStatus errorStatus = new OpravaOfflineDokladuStatus();
				errorStatus.OK = poskodenyStatus.OK;
				errorStatus.ErrorCode = poskodenyStatus.ErrorCode;
				errorStatus.Message = poskodenyStatus.Message;
				return errorStatus;
			}
			// A different id means the caller is trying to repair a block other than the one
			// currently reported as damaged; this overload reports it with ErrorCode 0 and OK
			// false.
			if (poskodenyStatus.BlockId != pars.BlockId) {
				return new OpravaOfflineDokladuStatus() {
					OK = false,
					ErrorCode = 0,
					Message = t.db(-527473396)
				};
			}
			ChduMessage chduMessage = st.GetMessage(poskodenyStatus.BlockId);
			DataMessage originalMessage = new DataMessage(chduMessage.Request, chduMessage.Response, chduMessage.PrintMessage, chduMessage.Stamp);
			DataMessage correctedMessage = new DataMessage(pars.Xml);
			string message = string.Empty;
			int num = 0;
			// The comparisons stop at the first differing value, so only one mismatch is reported,
			// always with code 5004. For example, equal totals but different basic VAT amounts
			// select the second message, and the tax base checks are not reached.
			if (originalMessage.getAmount() != correctedMessage.getAmount())
			{
				message = t.db(-527473459);
				num = 5004;
			}
			else if (originalMessage.getBasicVatAmount() != correctedMessage.getBasicVatAmount())
			{
				message = t.db(-527473540);
				num = 5004;
			}
			else if (originalMessage.getReducedVatAmount() != correctedMessage.getReducedVatAmount())
			{
				message = t.db(-527473687);
				num = 5004;
			}
			else if (originalMessage.getTaxFreeAmount() != correctedMessage.getTaxFreeAmount())
			{
				message = t.db(-527473802);
				num = 5004;
			}
			else if (originalMessage.getTaxBaseBasic() != correctedMessage.getTaxBaseBasic())
			{
				message = t.db(-527473923);
				num = 5004;
			}
			else if (originalMessage.getTaxBaseReduced() != correctedMessage.getTaxBaseReduced())
			{
				message = t.db(-527474100);
				num = 5004;
			}
			if (num != 0)
			{
				return new OpravaOfflineDokladuStatus() {
					OK = false,
					ErrorCode = num,
					Message = message
				};
			}
			chduMessage.Request = pars.Xml;
			// The four types in the first group become PB_OPRAVA_ODOSLANA and the four in the
			// second become PD_OPRAVA_ODOSLANA; a message of any other type is written with its
			// type unchanged.
			if (chduMessage.StartBlockIndex.MessageType == EMessageType.SPA_PB || chduMessage.StartBlockIndex.MessageType == EMessageType.SPA_RNM || chduMessage.StartBlockIndex.MessageType == EMessageType.PB_PREPINACI_REG || chduMessage.StartBlockIndex.MessageType == EMessageType.OPRAVA_UP)
			{
				chduMessage.StartBlockIndex.MessageType = EMessageType.PB_OPRAVA_ODOSLANA;
			}
			else if (chduMessage.StartBlockIndex.MessageType == EMessageType.SPA_POKLADNICNY_DOKLAD || chduMessage.StartBlockIndex.MessageType == EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD || chduMessage.StartBlockIndex.MessageType == EMessageType.POKLADNICNY_DOKLAD || chduMessage.StartBlockIndex.MessageType == EMessageType.VYDAVKOVY_POKLADNICNY_DOKLAD)
			{
				chduMessage.StartBlockIndex.MessageType = EMessageType.PD_OPRAVA_ODOSLANA;
			}
			MessageStamp messageStamp = chduMessage.Stamp;
			// With a null stamp the message is still written, just without the repair block
			// reference or the reset error code.
			if (messageStamp != null)
			{
				messageStamp.RepairBlock = poskodenyStatus.BlockId;
				messageStamp.ErrorCode = 0;
			}
			chduMessage.Stamp = messageStamp;
			try {
				// The write comes before the optional send, so a failed or skipped send still
				// leaves the repaired record stored. Only BramelinDrvException is caught here;
				// Odoslane is true only when a send was requested and returned ErrorCode 0.
				ChduResultWriteBlock writeResult = ajl().WriteMessage(chduMessage, false);
				BramelinDrvAPISendStatus sendStatus = null;
				if (pars.Odoslat) {
					var sendParams = new BramelinDrvAPIOdosliNeodoslaneParams();
					sendParams.Timeout = 2000;
					sendStatus = OdosliPoslNeodoslany(sendParams);
				}
				return new OpravaOfflineDokladuStatus() {
					OK = true,
					ErrorCode = 0,
					Message = string.Empty,
					UniqueBlockIdentifier = writeResult.UniqueBlockIdentifier,
					Odoslane = (sendStatus != null && sendStatus.ErrorCode == 0)
				};
			}
			catch (BramelinDrvException ex) {
				return new OpravaOfflineDokladuStatus() {
					OK = false,
					ErrorCode = ex.ErrorCode,
					Message = ex.Message
				};
			}
		}

		/// <summary>
		/// Repairs the damaged offline receipt by changing its creation date and rebuilding its XML
		/// with MessageCreator, instead of taking XML from the caller. The new date must not be
		/// earlier than the stamp date of the last PB_ODOSLANA or PD_ODOSLANA message. The receipt
		/// may also be renumbered relative to that message.
		/// </summary>
		private OpravaOfflineDokladuStatus tu(OpravaOfflineDokladuDatumPars pars)
		{
			BramelinStatus bramelinStatus = akf(false);
			if (!bramelinStatus.OK) {
				return new OpravaOfflineDokladuStatus(bramelinStatus);
			}
			PoskodenyOfflineDokladStatus poskodenyStatus = ajr();
			if (!poskodenyStatus.OK) {
				return new OpravaOfflineDokladuStatus() {
					OK = poskodenyStatus.OK,
					ErrorCode = poskodenyStatus.ErrorCode,
					Message = poskodenyStatus.Message
				};
			}
			if (poskodenyStatus.BlockId != pars.BlockId) {
				return new OpravaOfflineDokladuStatus() {
					OK = false,
					ErrorCode = -1,
					Message = t.db(-527473396)
				};
			}
			ChduMessage repairMessage = st.GetMessage(poskodenyStatus.BlockId);
			int num = 0;
			var messageTypes = new BramelinDrv.CHDU.EMessageType[] {
				BramelinDrv.CHDU.EMessageType.PB_ODOSLANA,
				BramelinDrv.CHDU.EMessageType.PD_ODOSLANA
			};
			// When there is no such message or it has no stamp, num stays 0, and the receipt keeps
			// its stored number further down.
			ChduMessage chduMessage = this.st.GetLastMessage(messageTypes);
			if (chduMessage != null && chduMessage.Stamp != null) {
				if (chduMessage.Stamp.Date > pars.DatumVytvorenia) {
					return new OpravaOfflineDokladuStatus() {
						OK = false,
						ErrorCode = -1,
						Message = string.Format(
							t.db(
								-527474223
							), chduMessage.Stamp.Date)
					};
				}
				// Numbering restarts each calendar month. Example: the last sent stamp is in month
				// M with LastReceiptNumber 41. A new date in month M gives receipt 42; a date in
				// any other month or year gives 1.
				if (pars.DatumVytvorenia.Year != chduMessage.Stamp.Date.Year || pars.DatumVytvorenia.Month != chduMessage.Stamp.Date.Month) {
					num = 1;
				}
				else {
					num = chduMessage.Stamp.LastReceiptNumber + 1;
				}
			}
			DataMessage dataMessage = new DataMessage(repairMessage.Request, repairMessage.Response, repairMessage.PrintMessage, repairMessage.Stamp);
			dataMessage.createDate = MessageUtils.getDatetimeAsNormalizedString(pars.DatumVytvorenia);
			// For a message that is not JeParagon, the issue date always follows the new creation
			// date. For a JeParagon message the issue date is kept unless it falls after the new
			// creation date, in which case it is pulled back to it.
			if (!dataMessage.JeParagon) {
				dataMessage.issueDate = dataMessage.createDate;
			}
			else if (dataMessage.issueDateDT > dataMessage.createDateDT) {
				dataMessage.issueDate = dataMessage.createDate;
			}
			// The receipt id is replaced only when a number was computed above; 0 means no sent
			// message with a stamp was found.
			if (num != 0) {
				dataMessage.receiptId = num.ToString();
			}
			// The request is regenerated from the edited DataMessage using the key store, so the
			// stored XML reflects the new dates and number.
			MessageCreator messageCreator = new MessageCreator();
			messageCreator.setKeyStore(this.st.GetKeyStore(this.sz, false));
			messageCreator.createXml(dataMessage);
			repairMessage.Request = messageCreator.body;
			// Only SPA_PB and SPA_RNM, and SPA_POKLADNICNY_DOKLAD and
			// SPA_VYDAVKOVY_POKLADNICNY_DOKLAD, are remapped here. The other types that the XML
			// overload remaps keep their type in this path.
			if (repairMessage.StartBlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.SPA_PB || repairMessage.StartBlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.SPA_RNM) {
				repairMessage.StartBlockIndex.MessageType = BramelinDrv.CHDU.EMessageType.PB_OPRAVA_ODOSLANA;
			}
			else if (repairMessage.StartBlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.SPA_POKLADNICNY_DOKLAD || repairMessage.StartBlockIndex.MessageType == BramelinDrv.CHDU.EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD) {
				repairMessage.StartBlockIndex.MessageType = BramelinDrv.CHDU.EMessageType.PD_OPRAVA_ODOSLANA;
			}
			MessageStamp messageStamp = repairMessage.Stamp;
			if (messageStamp != null) {
				messageStamp.RepairBlock = poskodenyStatus.BlockId;
				messageStamp.ErrorCode = 0;
				// The stamp takes the new date for both Date and LastReceiptDate; the receipt
				// numbers are overwritten only when num is non-zero, matching the receiptId change
				// above.
				messageStamp.Date = pars.DatumVytvorenia;
				messageStamp.LastReceiptDate = pars.DatumVytvorenia;
				if (num != 0) {
					messageStamp.LastReceiptNumber = num;
					messageStamp.ReceiptNumber = num;
				}
			}
			repairMessage.Stamp = messageStamp;
			OpravaOfflineDokladuStatus result;
			try {
				ChduResultWriteBlock chduResultWriteBlock = this.ajl().WriteMessage(repairMessage, false);
				BramelinDrvAPISendStatus bramelinDrvAPISendStatus = null;
				if (pars.Odoslat) {
					BramelinDrvAPIOdosliNeodoslaneParams sendParams = new BramelinDrvAPIOdosliNeodoslaneParams();
					sendParams.Timeout = 2000;
					bramelinDrvAPISendStatus = this.OdosliPoslNeodoslany(sendParams);
				}
				result = new OpravaOfflineDokladuStatus {
					OK = true,
					ErrorCode = 0,
					Message = string.Empty,
					UniqueBlockIdentifier = chduResultWriteBlock.UniqueBlockIdentifier,
					Odoslane = (bramelinDrvAPISendStatus != null && bramelinDrvAPISendStatus.ErrorCode == 0)
				};
			}
			catch (BramelinDrvException ex) {
				result = new OpravaOfflineDokladuStatus {
					OK = false,
					ErrorCode = ex.ErrorCode,
					Message = ex.Message
				};
			}
			return result;
		}

		/// <summary>
		/// Sends a stored message that was never sent, located by pars.Block. It accepts only the
		/// SPA types listed below and requires the caller's start and end block to match the
		/// message exactly. Any exception, whether from reading or sending, is returned as a
		/// status.
		/// </summary>
		public OdoslanieZabudnutehoDokladuStatus odoslanieZabudnutehoDokladu(OdoslanieZabudnutehoDokladuParams pars)
		{
			OdoslanieZabudnutehoDokladuStatus result;
			try {
				ChduMessage chduMessage = ajl().ReadMessage(pars.Block);
				if (chduMessage != null) {
					var messageType = chduMessage.StartBlockIndex.MessageType;
					// Any type outside the SPA set ends with ErrorCode -1 and no send.
					if (messageType != EMessageType.SPA_PB && messageType != EMessageType.SPA_RNM && messageType != EMessageType.SPA_POKLADNICNY_DOKLAD && messageType != EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD && messageType != EMessageType.SPA_VYDAVKOVY_POKLADNICNY_DOKLAD)
					{
						result = new OdoslanieZabudnutehoDokladuStatus {
							OK = false,
							ErrorCode = -1,
							Message = string.Format(
								t.db(-527474560), pars.Block)
						};
					}
					else if (chduMessage.StartBlockID != pars.StartBlock || chduMessage.StartBlockID + chduMessage.BlockCount != pars.EndBlock) {
						// EndBlock is exclusive. Example: a message starting at block 200 with
						// BlockCount 3 needs StartBlock 200 and EndBlock 203.
						result = new OdoslanieZabudnutehoDokladuStatus {
							OK = false,
							ErrorCode = -1,
							Message = string.Format(
								t.db(-527474496), pars.Block)
						};
					}
					else {
						BramelinDrvSendResult status = this.st.SendForgottenMessage(chduMessage, this.st.ToString());
						result = new OdoslanieZabudnutehoDokladuStatus(status);
					}
				}
				else {
					result = new OdoslanieZabudnutehoDokladuStatus {
						OK = true,
						ErrorCode = -1,
						Message = string.Format(
							t.db(
								-527474571), pars.Block)
					};
				}
			}
			catch (Exception ex) {
				result = new OdoslanieZabudnutehoDokladuStatus(ex);
			}
			return result;
		}
		/// <summary>
		/// Uses reflection to clear a static IdentityData field on the runtime type of the given
		/// object. GetFields without FlattenHierarchy returns only statics declared on that type
		/// itself, public or not. SetValue with a null target works because the field is static,
		/// and the loop stops after the first IdentityData field it finds.
		/// </summary>
		private void tu(BramelinDrv.BramelinDrv bramelinDrv) {
			FieldInfo[] fields = bramelinDrv.GetType().GetFields(
				BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Public);
			FieldInfo[] array = fields;
			for (int i = 0; i < array.Length; i++) {
				FieldInfo fieldInfo = array[i];
				if (fieldInfo.FieldType == typeof(IdentityData)) {
					fieldInfo.SetValue(null, null);
					break;
				}
			}
		}

		/// <summary>
		/// Replaces the CHDU. The new serial must differ from the device's. The N-suffixed serial,
		/// external serial and key must equal what the device has stored. The identity and key
		/// store must agree on DIC and cash register code. The device must be initialized, and when
		/// AU and IU are both loaded, the DIC must not change. Each failed check throws, and the
		/// catch turns it into a status.
		/// </summary>
		private VymenaChduStatus tu(VymenaChduParams pars) {
			try {
				if (ajl().GetSerialNumber() == pars.SerialNumber) {
					throw new BramelinDrvAPIException(t.db(-527491192));
				}
				ChduDriver chduDriver = ajl();
				ChduStoredInfo chduStoredInfo = chduDriver.GetChduStoredInfo();
				if (pars.SerialNumberN != chduStoredInfo.SerialNumber || pars.ExternalSerialNumberN != chduStoredInfo.ExternalSerialNumber || pars.ChduKeyN != chduStoredInfo.RegisterKey) {
					throw new BramelinDrvAPIException(t.db(-527491209));
				}
				IdentityData identityData = new IdentityData(pars.IU);
				BramelinDrvKeyStore bramelinDrvKeyStore = BramelinDrvKeyStore.LoadFromXml(pars.AU, pars.PasswordAu);
				if (identityData.getDic() != bramelinDrvKeyStore.DIC) {
					throw new BramelinDrvAPIException(t.db(-527491422));
				}
				if (identityData.getCashRegisterCode() != bramelinDrvKeyStore.CashRegisterCode) {
					throw new BramelinDrvAPIException(t.db(-527491339));
				}
				BramelinInfoStatus bramelinInfoStatus = BramelinInfo();
				if (bramelinInfoStatus.Chdu.ChduStatus == ChduStatus.NieJeInicializovane) {
					throw new BramelinDrvAPIException(t.db(-527491368));
				}
				if (bramelinInfoStatus.Chdu.JeNahrateAU && bramelinInfoStatus.Chdu.JeNahrateIU && identityData.getDic() != bramelinInfoStatus.Dic) {
					throw new BramelinDrvAPIException(t.db(-527470738));
				}
				// The old and new serial numbers, external serials and block counts are passed
				// together as one formatted text before any record is written.
				BramelinSite.aeo(
					pars.ChduKey, pars.SerialNumber,
					t.db(-527491563), 
					string.Format(t.db(-527491476), new object[]
					{
						pars.SerialNumber,
						pars.ExternalSerialNumber,
						pars.SerialNumberN,
						pars.ExternalSerialNumberN,
						pars.BlockCount,
						pars.BlockCountN
					}),
					pars.SerialNumberN);
				// A type 9 service message naming the serial number is written before AU and IU
				// are reloaded.
				ServiceMessage serviceMessage = new ServiceMessage();
				serviceMessage.Message = t.db(-527491635) + pars.SerialNumber;
				serviceMessage.Type = 9;
				serviceMessage.UserCode = -1;
				chduDriver.WriteServiceMessage(serviceMessage);
				// The device is stopped and reset only when both AU and IU were already loaded and
				// the chduDriver.li call returns true.
				if (bramelinInfoStatus.Chdu.JeNahrateAU && bramelinInfoStatus.Chdu.JeNahrateIU && chduDriver.li(t.db(-527491836) + pars.SerialNumber, identityData.getDic())) {
					chduDriver.StopDevice();
					chduDriver.ResetDevice();
				}
				BramelinDrvAPIInitResult bramelinDrvAPIInitResult = this.NahrajAU(pars.AU, pars.PasswordAu);
				// A load result stops the exchange only when it is not OK and also has a non-zero
				// code. Steps already done above, such as the service message and a possible
				// reset, are not undone.
				if (!bramelinDrvAPIInitResult.OK && bramelinDrvAPIInitResult.ErrorCode != 0) {
					return new VymenaChduStatus(bramelinDrvAPIInitResult);
				}
				BramelinDrvAPIInitResult bramelinDrvAPIInitResult2 = this.NahrajIU(pars.IU);
				if (!bramelinDrvAPIInitResult2.OK && bramelinDrvAPIInitResult2.ErrorCode != 0) {
					return new VymenaChduStatus(bramelinDrvAPIInitResult2);
				}
				if (pars.Exception48) {
					NastavenieVynimkyPars vynimkyPars = new NastavenieVynimkyPars();
					vynimkyPars.Vynimka48 = true;
					vynimkyPars.Dovod = t.db(-527491771) + pars.SerialNumber;
					this.NastavenieVynimky48(vynimkyPars);
				}
				// The ChduExchange record is written last, after AU, IU and the optional exception
				// 48 setting are in place.
				chduDriver.WriteCorrectMessage(new ChduExchange(pars), false);
				return new VymenaChduStatus {
					OK = true,
					ErrorCode = 0,
					WarningCode = 0,
					Message = string.Empty
				};
			}
			catch (Exception ex) {
				return new VymenaChduStatus(ex);
			}
		}

		/// <summary>
		/// Calls aju() before writing a TotalCorrection record; there is no catch, so exceptions
		/// from either call reach the caller.
		/// </summary>
		private OpravaSumyStatus tu(OpravaSumyPars pars) {
			this.aju();
			ChduResultWriteBlock result = this.ajl().WriteCorrectMessage(new TotalCorrection(pars), false);
			return new OpravaSumyStatus(result);
		}

		/// <summary>
		/// Writes a PrevReceiptControl record built from the parameters; exceptions are not caught
		/// here.
		/// </summary>
		private NastavenieDokladuStatus tu(NastavenieDokladuPars pars) {
			ChduResultWriteBlock result = this.ajl().WriteCorrectMessage(new PrevReceiptControl(pars), false);
			return new NastavenieDokladuStatus(result);
		}

		private NastavenieVynimkyStatus tu(NastavenieVynimkyPars pars) {
			try {
				ChduResultWriteBlock result = this.st.NastavVynimku48(new Vynimka48Message(pars.Vynimka48, pars.Dovod));
				return new NastavenieVynimkyStatus(result);
			} catch (Exception ex) {
				return new NastavenieVynimkyStatus(ex);
			}
		}

		/// <summary>
		/// Activates the license only for the device whose identity matches. The cash register code
		/// is checked first (error 102), then the DIC (101), so a mismatch in both reports 102. The
		/// identity is read with GetIdentityData(true).
		/// </summary>
		private AktivaciaLicencieStatus tu(AktivaciaLicenciePars pars)
		{
			AktivaciaLicencieStatus result;
			try {
				IdentityData identityData = this.st.GetIdentityData(true);
				if (identityData.getCashRegisterCode() != pars.Dkp) {
					result = new AktivaciaLicencieStatus {
						OK = false,
						ErrorCode = 102,
						Message = t.db(-527491934)
					};
				}
				else if (identityData.getDic() != pars.Dic) {
					result = new AktivaciaLicencieStatus {
						OK = false,
						ErrorCode = 101,
						Message = t.db(-527492057)
					};
				}
				else {
					ChduResultWriteBlock result2 = this.st.AktivaciaLicencie(pars.LicencnyKluc);
					result = new AktivaciaLicencieStatus(result2);
				}
			}
			catch (Exception ex) {
				result = new AktivaciaLicencieStatus(ex);
			}
			return result;
		}

		private BramelinStatus tu(InicializaciaSablonParams pars)
		{
			try {
				this.st.ReloadPrintDefinitions(pars.InicializovatSablony, pars.PrepocitatKontrolySucet);
				return new BramelinStatus();
			}
			catch (Exception ex) {
				return new BramelinStatus(ex);
			}
		}

		/// <summary>
		/// A negative block number counts back from the used block count. Example: with 500 used
		/// blocks, -1 reads block 499 and -500 reads block 0.
		/// </summary>
		private BramelinBlokChduStatus tu(BramelinBlokChduParams pars)
		{
			try {
				long num = pars.CisloBloku;
				if (num < 0L) {
					num = this.ajl().GetUsedBlockCount() + num;
				}
				ChduBlockData chduBlockData = this.ajl().ReadBlock(num);
				return new BramelinBlokChduStatus {
					OK = true,
					JeTlaceny = chduBlockData.BlockIndex.IsPrinted,
					TypSpravy = (TypSpravy)chduBlockData.BlockIndex.MessageType,
					Data = chduBlockData.Data,
					IndexBloku = chduBlockData.BlockIndex.Value
				};
			}
			catch (Exception ex) {
				return new BramelinBlokChduStatus(ex);
			}
		}

		/// <summary>
		/// No filter, a null type list or an empty list accepts every type. Otherwise the message
		/// type, cast numerically to TypSpravy, must appear in the list.
		/// </summary>
		private bool tu(EMessageType messageType, BramelinFilterSpravy filter)
		{
			return filter == null || filter.TypySprav == null || filter.TypySprav.Length == 0 || Array.IndexOf<TypSpravy>(filter.TypySprav, (TypSpravy)messageType) >= 0;
		}

		/// <summary>
		/// Reads one message, either directly at a block or after stepping over a number of
		/// filtered messages. A negative CisloBloku counts from the end and selects backward
		/// stepping; zero or positive selects forward stepping. The step count is the absolute
		/// value of CisloSpravy, so its sign does not set direction. CisloSpravy 0 reads the
		/// message at the resolved block.
		/// </summary>
		private BramelinSpravaChduStatus tu(BramelinSpravaChduParams pars)
		{
			try {
				long num = this.ajl().GetUsedBlockCount();
				long num2 = pars.CisloBloku;
				if (num2 < 0L) {
					num2 = num + num2;
				}
				if (pars.CisloSpravy != 0L) {
					for (int j = 0; j < Math.Abs(pars.CisloSpravy); j++) {
						if (pars.CisloBloku < 0L) {
							MessageStampBlock messageStampBlock = null;
							while (messageStampBlock == null || !tu(messageStampBlock.MessageType, pars.Filter)) {
								// Stepping back past block 0 throws; the catch returns it as an
								// error status.
								if (num2 < 0L) {
									throw new Exception(t.db(-527492008));
								}
								messageStampBlock = this.ajl().ReadStampBlock(num2);
								if (messageStampBlock != null) {
									// Jumps to the block before the message that owns this
									// stamp. For example, stamp block 120 with MessageBlockNumber
									// 3 (blocks 118 to 120) gives 117. The loop then reads from
									// there and steps back further only if the filter rejects the
									// type; the next step starts there too.
									num2 = messageStampBlock.BlockId - messageStampBlock.MessageBlockNumber;
								}
							}
							// The last step ends on the first block of the matched message, so
							// ReadMessage below gets that message and not the one before it.
							if (j == Math.Abs(pars.CisloSpravy) - 1L) {
								num2 = messageStampBlock.StartBlockId;
							}
						}
						else {
							ChduBlockIndex chduBlockIndex = null;
							// A step ends only on a stamp block whose type the filter accepts;
							// every other block is skipped one at a time.
							while (chduBlockIndex == null || !chduBlockIndex.IsStampMessage || !tu(chduBlockIndex.MessageType, pars.Filter)) {
								// Stepping forward past the last used block throws in the same
								// way.
								if (num2 >= num) {
									throw new Exception(t.db(-527492008));
								}
								chduBlockIndex = this.ajl().ReadBlockIndex(num2);
								// On the last requested step the loop stops on the matching stamp
								// block just read and does not advance past it, so ReadMessage below
								// gets its message. Earlier steps move one block past each match.
								if (j == Math.Abs(pars.CisloSpravy) - 1L && chduBlockIndex.IsStampMessage && tu(chduBlockIndex.MessageType, pars.Filter)) {
									break;
								}
								num2 += 1L;
							}
						}
					}
				}
				// The reply fields come from the message's first block index, and the stamp bytes
				// are decoded as UTF-8.
				ChduMessage chduMessage = this.ajl().ReadMessage(num2);
				return new BramelinSpravaChduStatus {
					ZaciatokSpravy = chduMessage.StartBlockID,
					PocetBlokov = (int)chduMessage.BlockCount,
					JeTlacena = chduMessage.StartBlockIndex.IsPrinted,
					TypSpravy = (TypSpravy)chduMessage.StartBlockIndex.MessageType,
					Request = chduMessage.Request,
					Response = chduMessage.Response,
					PrintParams = chduMessage.PrintMessage,
					ServiceMessage = chduMessage.ServiceMessage,
					Stamp = Encoding.UTF8.GetString(chduMessage.StampData.ToArray()),
					IndexBloku = chduMessage.StartBlockIndex.Value
				};
			}
			catch (Exception ex) {
				return new BramelinSpravaChduStatus(ex);
			}
		}

		/// <summary>
		/// Scans forward from startBlock to the last used block. It looks for a stamp block of type
		/// SPA_RNM or PD_ODOSLANA whose stamp has the given receipt number and matching external
		/// id, then returns the message read at that block. It returns null when none is found, and
		/// each probe costs one index read.
		/// </summary>
		private ChduMessage tu(long startBlock, int receiptNumber, DateTime date, string externalId)
		{
			long usedBlockCount = this.ajl().GetUsedBlockCount();
			while (startBlock < usedBlockCount) {
				ChduBlockIndex chduBlockIndex = this.ajl().ReadBlockIndex(startBlock);
				if ((chduBlockIndex.MessageType == EMessageType.SPA_RNM || chduBlockIndex.MessageType == EMessageType.PD_ODOSLANA) && chduBlockIndex.IsStampMessage) {
					MessageStampBlock messageStampBlock = this.ajl().ReadStampBlock(startBlock);
					if (messageStampBlock != null && messageStampBlock.Stamp != null && messageStampBlock.Stamp.ReceiptNumber == receiptNumber && messageStampBlock.Stamp.CompareExternalId(externalId)) {
						return this.ajl().ReadMessage(startBlock);
					}
				}
				startBlock += 1L;
			}
			return null;
		}

		/// <summary>
		/// Reports whether a receipt was sent. Starting from the message at CisloBloku, it follows
		/// later messages with the same receipt number and external id until a PB_ODOSLANA or
		/// PD_ODOSLANA message is reached or none remains. PocetPrihlaseni counts every message
		/// visited, including the first.
		/// </summary>
		private BramelinStavDokladuStatus tu(BramelinStavDokladuParams pars)
		{
			BramelinStavDokladuStatus result;
			try {
				if (pars.CisloBloku >= 0L) {
					BramelinDrvAPIDokladInfoPars dokladInfoPars = new BramelinDrvAPIDokladInfoPars();
					dokladInfoPars.BlockId = pars.CisloBloku;
					dokladInfoPars.ChduIdentifikator = pars.ChduIdentifikator;
					ChduMessage chduMessage = this.tu(dokladInfoPars);
					var messageType = chduMessage.StartBlockIndex.MessageType;
					if (messageType == EMessageType.SPA_PB || messageType == EMessageType.PB_ODOSLANA || messageType == EMessageType.SPA_RNM || messageType == EMessageType.PD_ODOSLANA) {
						if (chduMessage != null && chduMessage.Stamp != null) {
							int num = 1;
							BramelinStavDokladu aktualnyStavDokladu = BramelinStavDokladu.Neprihlaseny;
							DateTime datumPrihlasenia = DateTime.MinValue;
							long num2 = chduMessage.StartBlockID + chduMessage.BlockCount;
							ChduMessage chduMessage2 = chduMessage;
							// Each search starts right after the current message, so the walk only
							// moves forward. Example: SPA_RNM at block 100, a later SPA_RNM, then
							// PD_ODOSLANA gives a count of 3 and the state Prihlaseny.
							while (chduMessage2 != null && chduMessage2.StartBlockIndex.MessageType != EMessageType.PB_ODOSLANA && chduMessage2.StartBlockIndex.MessageType != EMessageType.PD_ODOSLANA) {
								num2 = chduMessage2.StartBlockID + chduMessage2.BlockCount;
								chduMessage2 = this.tu(num2, chduMessage.Stamp.ReceiptNumber, chduMessage.Stamp.Date, chduMessage.Stamp.ExternalId);
								if (chduMessage2 != null) {
									chduMessage = chduMessage2;
									num++;
								}
							}
							string text = string.Empty;
							// The reported stamp values come from the last message reached, not
							// from the one at the requested block.
							if (chduMessage.StartBlockIndex.MessageType == EMessageType.PB_ODOSLANA || chduMessage.StartBlockIndex.MessageType == EMessageType.PD_ODOSLANA) {
								aktualnyStavDokladu = BramelinStavDokladu.Prihlaseny;
								datumPrihlasenia = chduMessage.Stamp.Date;
								// A failure while building the QR code is swallowed, leaving
								// QRCode empty while the status stays OK.
								try {
									DataMessage dataMessage = DataMessage.GetDataMessage(chduMessage.Request, chduMessage.Response, chduMessage.PrintMessage, chduMessage.Stamp);
									if (dataMessage != null) {
										text = dataMessage.createQrCode();
									}
								}
								catch (Exception) {
								}
							}
							else {
								aktualnyStavDokladu = BramelinStavDokladu.Neprihlaseny;
							}
							return new BramelinStavDokladuStatus {
								OK = true,
								ErrorCode = 0,
								Message = string.Empty,
								AktualnyStavDokladu = aktualnyStavDokladu,
								PocetPrihlaseni = num,
								DatumPrihlasenia = datumPrihlasenia,
								CisloDokladu = chduMessage.Stamp.ReceiptNumber,
								ExterneCislo = chduMessage.Stamp.ExternalId,
								HodnotaDokladu = chduMessage.Stamp.Amount,
								TypDokladu = chduMessage.Stamp.ReceiptType,
								UniqueBlockIdentifier = chduMessage.GetUniqueBlockIdentifier(this.ajl(), true),
								QRCode = text
							};
						}
					}
				}
				// Reached for a negative block number or for a message whose type or stamp does
				// not qualify. The catch returns code 5001 as a status.
				throw new BramelinDrvAPIException(5001, string.Format(t.db(-527492217), pars.CisloBloku));
			}
			catch (Exception ex) {
				result = new BramelinStavDokladuStatus(ex);
			}
			return result;
		}

		/// <summary>
		/// Lists unsent messages, putting location reports into Poloha entries and the rest into
		/// Doklad entries. When tj is non-null, the result comes from the three-argument tu
		/// overload instead.
		/// </summary>
		private ReportNeodoslaneStatus ajs()
		{
			if (this.tj != null) {
				return (ReportNeodoslaneStatus)this.tu(null, t.db(-527492116), typeof(ReportNeodoslaneStatus));
			}
			BramelinDrv.WebClient.DataMessage[] unsentMessages = this.st.GetUnsentMessages(new BramelinDrv.BramelinDrv.UnsentMessagesFilter());
			if (unsentMessages.Length > 0) {
				List<Doklad> list = new List<Doklad>();
				List<Poloha> list2 = new List<Poloha>();
				BramelinDrv.WebClient.DataMessage[] array = unsentMessages;
				for (int i = 0; i < array.Length; i++) {
					BramelinDrv.WebClient.DataMessage dataMessage = array[i];
					if (dataMessage.SpravaHlaseniaPolohy) {
						list2.Add(new Poloha {
							Lon = (string.IsNullOrEmpty(dataMessage.axisX) ? 0f : MessageUtils.getFloatFromString(dataMessage.axisX)),
							Lat = (string.IsNullOrEmpty(dataMessage.axisY) ? 0f : MessageUtils.getFloatFromString(dataMessage.axisY)),
							InaAdresa = dataMessage.locationOther,
							Mesto = dataMessage.municipality,
							Ulica = dataMessage.streetName,
							Psc = dataMessage.postalCode,
							SupisneCislo = dataMessage.propertyRegistrationNumber,
							OrientacneCislo = dataMessage.buildingNumber,
							DatumVyhotovenia = dataMessage.issueDateDT,
							DatumVytvorenia = dataMessage.createDateDT
						});
					}
					else {
						list.Add(new Doklad {
							Typ = dataMessage.receiptType,
							Suma = MessageUtils.getFloatFromString(dataMessage.amount),
							CisloDokladu = dataMessage.receiptNumber,
							CisloParagonu = dataMessage.paragonNumber,
							DatumVyhotovenia = dataMessage.issueDateDT,
							DatumVytvorenia = dataMessage.createDateDT
						});
					}
				}
				// Both return paths after the scan call the reflection helper above; the early
				// return does not.
				this.tu(this.st);
				return new ReportNeodoslaneStatus {
					NeodoslaneDokaldy = list.ToArray(),
					NeodoslanePolohy = list2.ToArray()
				};
			}
			this.tu(this.st);
			return new ReportNeodoslaneStatus();
		}

		/// <summary>
		/// Builds a filter from the block range, date range, message types and group, then exports
		/// to pars.Subor. Types and group are converted by numeric cast, so each pair of enums must
		/// share values. A null or empty type list yields an empty MessageTypes array.
		/// </summary>
		private ExportChduStatus tu(ExportChduPars pars)
		{
			ExportChduStatus exportChduStatus;
			BramelinDrv.CHDU.ChduFilterMessages chduFilterMessages = new BramelinDrv.CHDU.ChduFilterMessages();
			chduFilterMessages.StartBlockId = pars.BlockIdOd;
			chduFilterMessages.EndBlockId = pars.BlockIdDo;
			chduFilterMessages.StartDate = pars.DatumOd;
			chduFilterMessages.EndDate = pars.DatumDo;
			List<BramelinDrv.CHDU.EMessageType> list = new List<BramelinDrv.CHDU.EMessageType>();
			if (pars.TypSpravy != null && pars.TypSpravy.Length > 0) {
				TypSpravy[] typSpravy = pars.TypSpravy;
				for (int j = 0; j < typSpravy.Length; j++) {
					TypSpravy item = typSpravy[j];
					list.Add((EMessageType)item);
				}
			}
			chduFilterMessages.MessageTypes = list.ToArray();
			chduFilterMessages.MessageGroup = (EMessageGroup)pars.SkupinaSprav;
			try {
				// Binary is the default for any export type other than Xml; only Xml sets
				// StartChdu.
				BramelinDrv.CHDU.EFilterMode eFilterMode = BramelinDrv.CHDU.EFilterMode.Binary;
				bool startChdu = false;
				if (pars.TypExportu == TypExportuChdu.BinarneChdu) {
					eFilterMode = BramelinDrv.CHDU.EFilterMode.Binary;
				}
				else if (pars.TypExportu == TypExportuChdu.Xml) {
					startChdu = true;
					eFilterMode = BramelinDrv.CHDU.EFilterMode.Xml;
				}
				BramelinDrv.CHDU.Exportstate exportstate = this.ajl().ExportCHDU(new BramelinDrv.CHDU.ChduExportSettings {
					FileName = pars.Subor,
					Filter = chduFilterMessages,
					ExportMode = eFilterMode,
					StartChdu = startChdu,
					MinimalExportBlockCount = 0L,
					ChangeExporting = null
				});
				exportChduStatus = new ExportChduStatus(exportstate);
			}
			catch (BramelinDrvException ex) {
				exportChduStatus = new ExportChduStatus();
				exportChduStatus.OK = false;
				exportChduStatus.ErrorCode = ex.ErrorCode;
				exportChduStatus.Message = ex.Message;
			}
			catch (Exception ex2) {
				exportChduStatus = new ExportChduStatus();
				exportChduStatus.OK = false;
				exportChduStatus.ErrorCode = -1;
				exportChduStatus.Message = ex2.Message;
			}
			return exportChduStatus;
		}
	}
}
