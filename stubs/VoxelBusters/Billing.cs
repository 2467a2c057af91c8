// Stand-in for the native-plugin suite (VoxelBusters): billing. Products come from the settings data; a purchase ends failed (unpaid) unless a test asks for a paid answer.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	[Serializable]
	public class BillingProduct
	{
		public string ProductIdentifier;
		public string Name;
		public string Description;
		public string Price;
	}

	public enum eBillingTransactionState
	{
		PURCHASED,
		FAILED
	}

	public enum eBillingTransactionVerificationState
	{
		SUCCESS,
		NOT_CHECKED
	}

	public class BillingTransaction
	{
		public string ProductIdentifier;
		public eBillingTransactionState TransactionState;
		public eBillingTransactionVerificationState VerificationState;
	}

	public class Billing
	{
		public static event Action<BillingProduct[], string> DidFinishRequestForBillingProductsEvent;
		public static event Action<BillingTransaction> DidFinishProductPurchaseEvent;

		/// <summary>For tests only: while true, a purchase answers purchased and verified. Cleared by EngineLoop.WorldReset.</summary>
		public static bool AnswerPurchasedForTests;

		// The store answers asynchronously: each answer is given at the start of the next frame.
		static readonly List<Action> answers = new List<Action>();

		static Billing()
		{
			EngineLoop.InputUpdate += GiveAnswers;
			EngineLoop.WorldReset += () =>
			{
				answers.Clear();
				AnswerPurchasedForTests = false;
				DidFinishRequestForBillingProductsEvent = null;
				DidFinishProductPurchaseEvent = null;
			};
		}

		static void GiveAnswers()
		{
			Action[] due = answers.ToArray();
			answers.Clear();
			foreach (Action answer in due)
			{
				answer();
			}
		}

		public bool IsAvailable()
		{
			return true;
		}

		public void RequestForBillingProducts(BillingProduct[] products)
		{
			answers.Add(() =>
			{
				if (DidFinishRequestForBillingProductsEvent != null)
				{
					DidFinishRequestForBillingProductsEvent(products, null);
				}
			});
		}

		public void BuyProduct(BillingProduct product)
		{
			BillingTransaction transaction = new BillingTransaction();
			transaction.ProductIdentifier = product.ProductIdentifier;
			if (AnswerPurchasedForTests)
			{
				transaction.TransactionState = eBillingTransactionState.PURCHASED;
				transaction.VerificationState = eBillingTransactionVerificationState.SUCCESS;
				Console.WriteLine("Billing: " + product.ProductIdentifier + " (" + product.Name + ", " + product.Price + ") purchased (test answer)");
			}
			else
			{
				transaction.TransactionState = eBillingTransactionState.FAILED;
				transaction.VerificationState = eBillingTransactionVerificationState.NOT_CHECKED;
				Console.WriteLine("Billing: " + product.ProductIdentifier + " (" + product.Name + ", " + product.Price + ") not purchased: no payment here");
			}
			answers.Add(() =>
			{
				if (DidFinishProductPurchaseEvent != null)
				{
					DidFinishProductPurchaseEvent(transaction);
				}
			});
		}
	}
}
