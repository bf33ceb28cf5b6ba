/*
 * Defines data types for buyable decisions. DecisionToBuy numbers each instance from one of three
 * static counters picked by side, and carries cost, per-side effects, a button, sound and enabling
 * data. DesicionKey pairs a country name with a decision name, and DesicionValue holds Democrat
 * and Republican influence.
 */
using UnityEngine;
using UnityEngine.UI;

namespace AssemblyCSharp
{
	public class DecisionToBuy
	{
		/// <summary>
		/// The counters are shared by every instance, one per side, and resetDecisionNumbers sets
		/// all three back to zero.
		/// </summary>
		private static int demodecisionNumber = 0;
		private static int repdcisionNumber = 0;
		private static int floatNumber = 0;

		public static void resetDecisionNumbers(){
			demodecisionNumber = 0;
			repdcisionNumber = 0;
			floatNumber = 0;
		}


		/// <summary>
		/// True draws from the republic counter, false from the democrat counter and null from the
		/// float counter. For example, creating republic, republic, then democrat decisions gives
		/// numbers 0, 1, 0.
		/// </summary>
		public DecisionToBuy(bool? IsRepublicDecision = null)
		{
			if (IsRepublicDecision != null) {
				if (IsRepublicDecision.Value == true) {
					DecisionNumber = repdcisionNumber;
					repdcisionNumber++;

				}
				else{
					DecisionNumber = demodecisionNumber;
					demodecisionNumber++;
				}

			}
			else{
				DecisionNumber = floatNumber;
				floatNumber++;
			}
			this.IsRepublicDecision = IsRepublicDecision;
			this.SoundEffect = null;
			this.Image = null;
		}
		
		public Sprite Image { get; set;}
		
		public int Change { get; set;}
		
		public int DecisionNumber { get; private set; }
		
		public bool? IsRepublicDecision { get; private set; }
		
		public string Name { get; set; }
		
		public int Cost { get; set; }

		public int polp { get; set; }

		public int RepublicEffect { get; set; }
		
		public int DemocrateEffect { get; set; }

		public int FloatingEffect { get; set; }

		public Button DecisionButton { get; set; }
		
		public AudioSource SoundEffect{ get; set;}
		
		public string[] EffectedCountries { get; set; }
		
		public Button[] EnabledDecisionsButtons { get; set; }
		
		public int[][] RequiredToEnableDecisionsNumbers { get; set; }
	}
	
	public class DesicionKey
	{
		private string CountryName;
		private string DesicionName;

		public DesicionKey( string CountryName, string DesicionName )
		{
		}
	}

	public class DesicionValue
	{
		public double DemocrateInfluence { get; set; }

		public double RepublicanInfluence { get; set; }
	}

}
