/*
 * Each frame reveals rows of paired child objects according to LevelZorlugu.GMemi, then writes the
 * current Ates.Puan score into the label of the row matching that value. Children 0 to 11 are the
 * S entries and children 12 to 23 the A entries, so S_n and A_n are revealed together as one row.
 * Rows are only ever switched on here, never off, so rows revealed earlier stay visible.
 * Ates.AtesSayisi is also reset to zero on every frame.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
public class Mermiyegoreaktiflik : MonoBehaviour
{
	/// <summary>
	/// S1 to S12 hold the first twelve children, re-read on each Update rather than cached in
	/// Start.
	/// </summary>
	private  Transform S1;
	private  Transform S2;
	private  Transform S3;
	private  Transform S4;
	private  Transform S5;
	private  Transform S6;
	private  Transform S7;
	private  Transform S8;
	private  Transform S9;
	private  Transform S10;
	private  Transform S11;
	private  Transform S12;
	/// <summary>
	/// A1 to A12 hold children 12 to 23; the one Lo writes to needs a TextMesh component.
	/// </summary>
	private  Transform A1;
	private  Transform A2;
	private  Transform A3;
	private  Transform A4;
	private  Transform A5;
	private  Transform A6;
	private  Transform A7;
	private  Transform A8;
	private  Transform A9;
	private  Transform A10;
	private  Transform A11;
	private  Transform A12;
	/// <summary>
	/// HTahta is assigned in the Inspector and is hidden once the last row, 12, is reached.
	/// </summary>
	public Transform HTahta;
	public static Boolean Ayarla=false;
	public void  Start (){
	}
	/// <summary>
	/// Update runs the whole reveal and schedules a label write on every frame, not only when GMemi
	/// changes.
	/// </summary>
	public void  Update (){
		// Zeroed on every frame this object updates, whatever another script added to it since.
		Ates.AtesSayisi=0;
		// The object needs at least 24 children in this exact order: the S rows first, then the A
		// labels.
		S1 = transform.GetChild(0);
		S2 = transform.GetChild(1);
		S3 = transform.GetChild(2);
		S4 = transform.GetChild(3);
		S5 = transform.GetChild(4);
		S6 = transform.GetChild(5);
		S7 = transform.GetChild(6);
		S8 = transform.GetChild(7);
		S9 = transform.GetChild(8);
		S10 = transform.GetChild(9);
		S11 = transform.GetChild(10);
		S12 = transform.GetChild(11);
		A1 = transform.GetChild(12);
		A2 = transform.GetChild(13);
		A3 = transform.GetChild(14);
		A4 = transform.GetChild(15);
		A5 = transform.GetChild(16);
		A6 = transform.GetChild(17);
		A7 = transform.GetChild(18);
		A8 = transform.GetChild(19);
		A9 = transform.GetChild(20);
		A10 = transform.GetChild(21);
		A11 = transform.GetChild(22);
		A12 = transform.GetChild(23);
		// Blocks are cumulative: GMemi n switches on rows 1 through n, for example 3 reveals S1-S3
		// and A1-A3. Values below 1 or above 12 match no block and change nothing.
		if (LevelZorlugu.GMemi==1){S1.active=true;A1.active=true;}
		if (LevelZorlugu.GMemi==2){S1.active=true;A1.active=true;
								   S2.active=true;A2.active=true;}
		
		if (LevelZorlugu.GMemi==3){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;}
		if (LevelZorlugu.GMemi==4){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;}
		if (LevelZorlugu.GMemi==5){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;}
		if (LevelZorlugu.GMemi==6){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;}
		if (LevelZorlugu.GMemi==7){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;}
		if (LevelZorlugu.GMemi==8){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;
                                   S8.active=true;A8.active=true;}
		if (LevelZorlugu.GMemi==9){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;
                                   S8.active=true;A8.active=true;
                                   S9.active=true;A9.active=true;}
		if (LevelZorlugu.GMemi==10){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;
                                   S8.active=true;A8.active=true;
                                   S9.active=true;A9.active=true;
                                   S10.active=true;A10.active=true;}
		if (LevelZorlugu.GMemi==11){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;
                                   S8.active=true;A8.active=true;
                                   S9.active=true;A9.active=true;
                                   S10.active=true;A10.active=true;
                                   S11.active=true;A11.active=true;}
		// Twelve is the highest value handled; at this point every row is visible.
		if (LevelZorlugu.GMemi==12){S1.active=true;A1.active=true;
                                   S2.active=true;A2.active=true;
								   S3.active=true;A3.active=true;
								   S4.active=true;A4.active=true;
                                   S5.active=true;A5.active=true;
                                   S6.active=true;A6.active=true;
                                   S7.active=true;A7.active=true;
                                   S8.active=true;A8.active=true;
                                   S9.active=true;A9.active=true;
                                   S10.active=true;A10.active=true;
                                   S11.active=true;A11.active=true;
								   S12.active=true;A12.active=true;}
		// Only the final row hides HTahta; lower values leave its active state as it was.
		if(LevelZorlugu.GMemi==12)HTahta.active=false;
		// A new Lo is started on each frame, so the labels are rewritten continuously, each write
		// landing 0.1 s after the frame that queued it.
		StartCoroutine(Lo());
	}
	
	/// <summary>
	/// Lo writes only the label of row GMemi; earlier rows keep whatever text they were last given.
	/// </summary>
	public IEnumerator  Lo (){
		// GMemi and Ates.Puan are read after the wait, so the write uses their values 0.1 s later,
		// not those of the frame that started it.
		yield return new WaitForSeconds(0.1f);
		// The "0" format rounds to a whole number, so a Puan of 12.6 shows as 13.
		if (LevelZorlugu.GMemi==1)A1.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==2)A2.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==3)A3.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==4)A4.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==5)A5.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==6)A6.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==7)A7.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==8)A8.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==9)A9.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==10)A10.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==11)A11.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
		if (LevelZorlugu.GMemi==12)A12.GetComponent<TextMesh>().text= "" + Ates.Puan.ToString("0");
	}
}
