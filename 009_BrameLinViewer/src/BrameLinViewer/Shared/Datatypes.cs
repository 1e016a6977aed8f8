/*
 * Two small holders each pair a string with a number and expose them through method overloads
 * instead of properties; the one-argument overload is the setter, chosen by argument type. Only
 * private fields hold the data, which [Serializable] covers for runtime serialization, while
 * XmlSerializer would find no public members.
 */
using System;

namespace BrameLinViewer.Shared {
	[Serializable]
	public sealed class CorrectReceiptId {
		private String receiptId;

		private int receiptNumber;

		public CorrectReceiptId() {
		}

		public String ReceiptId() {
			return receiptId;
		}

		public void ReceiptId(String s) {
			receiptId = s;
		}

		public int ReceiptNumber() {
			return receiptNumber;
		}

		/// <summary>
		/// This int overload shares the ReceiptId name but sets receiptNumber, which ReceiptNumber
		/// returns.
		/// </summary>
		public void ReceiptId(int i) {
			receiptNumber = i;
		}
	}

	[Serializable]
	public sealed class CorrectTotal {
		private String totalValue;

		private decimal totalAmount;

		public CorrectTotal() {
		}

		public String TotalValue() {
			return totalValue;
		}

		public void TotalValue(String s) {
			totalValue = s;
		}

		public decimal TotalAmount() {
			return totalAmount;
		}

		/// <summary>
		/// Likewise, the decimal overload of TotalValue stores totalAmount, which TotalAmount reads
		/// back.
		/// </summary>
		public void TotalValue(decimal d) {
			totalAmount = d;
		}
	}
}
