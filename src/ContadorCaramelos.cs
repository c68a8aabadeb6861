/*
 * Shows one of sixty-one GameObjects as a counter display, picked by the count read from
 * Player.puntos and refreshed every frame. Update copies the count into Caramelos, then checks the
 * values 0 to 60 in ascending order and calls SetActive on every field: true for the field that
 * matches the count and false for all the others. For a count from 0 to 60, exactly one field gets
 * SetActive(true). For any count outside that range, every field is switched off. No state is kept
 * between frames except the copied count.
 */
using System;
using UnityEngine;

[Serializable]
public class ContadorCaramelos : MonoBehaviour
{
	/// <summary>
	/// Public, so it appears in the Inspector, but the start of each Update overwrites any value
	/// set there. It only mirrors the last count read.
	/// </summary>
	public int Caramelos;

	/// <summary>
	/// Shown for a count of 0. The fields below follow the same scheme: each is shown at the count
	/// its number word names (uno at 1, dos at 2, and so on) up to sesenta at 60.
	/// </summary>
	public GameObject cero;

	/// <summary>
	/// Every one of these fields must be assigned. Update calls SetActive on all of them each
	/// frame, so one empty field throws there, and the blocks after it do not run for that frame.
	/// </summary>
	public GameObject uno;

	public GameObject dos;

	public GameObject tres;

	public GameObject cuatro;

	public GameObject cinco;

	public GameObject seis;

	public GameObject siete;

	public GameObject ocho;

	public GameObject nueve;

	public GameObject diez;

	public GameObject once;

	public GameObject doce;

	public GameObject trece;

	public GameObject catorce;

	public GameObject quince;

	public GameObject dieciseis;

	public GameObject diecisiete;

	public GameObject dieciocho;

	public GameObject diecinueve;

	public GameObject veinte;

	public GameObject veintiuno;

	public GameObject veintidos;

	public GameObject veintitres;

	public GameObject veinticuatro;

	public GameObject veinticinco;

	public GameObject veintiseis;

	public GameObject veintisiete;

	public GameObject veintiocho;

	public GameObject veintinueve;

	public GameObject treinta;

	public GameObject treintayuno;

	public GameObject treintaydos;

	public GameObject treintaytres;

	public GameObject treintaycuatro;

	public GameObject treintaycinco;

	public GameObject treintayseis;

	public GameObject treintaysiete;

	public GameObject treintayocho;

	public GameObject treintaynueve;

	public GameObject cuarenta;

	public GameObject cuarentayuno;

	public GameObject cuarentaydos;

	public GameObject cuarentaytres;

	public GameObject cuarentaycuatro;

	public GameObject cuarentaycinco;

	public GameObject cuarentayseis;

	public GameObject cuarentaysiete;

	public GameObject cuarentayocho;

	public GameObject cuarentaynueve;

	public GameObject cincuenta;

	public GameObject cincuentayuno;

	public GameObject cincuentaydos;

	public GameObject cincuentaytres;

	public GameObject cincuentaycuatro;

	public GameObject cincuentaycinco;

	public GameObject cincuentayseis;

	public GameObject cincuentaysiete;

	public GameObject cincuentayocho;

	public GameObject cincuentaynueve;

	public GameObject sesenta;

	/// <summary>
	/// Runs once per frame. The blocks are independent ifs, not an else-if chain, so every field is
	/// visited each frame, and an object left visible by an earlier count is hidden again.
	/// </summary>
	public void Update()
	{
		// The count is read once here, so all the comparisons below test the same value for this
		// frame.
		Caramelos = Player.puntos;
		// Example: with a count of 0, this block turns cero on, and every later block takes its
		// else branch, turning uno through sesenta off.
		if (Caramelos == 0)
		{
			cero.SetActive(true);
		}
		else
		{
			cero.SetActive(false);
		}
		// Order matters only if one GameObject is assigned to two fields. With a count of 1 and
		// the same object in uno and dos, uno turns it on, then dos's else branch turns it off, so
		// it ends hidden.
		if (Caramelos == 1)
		{
			uno.SetActive(true);
		}
		else
		{
			uno.SetActive(false);
		}
		if (Caramelos == 2)
		{
			dos.SetActive(true);
		}
		else
		{
			dos.SetActive(false);
		}
		if (Caramelos == 3)
		{
			tres.SetActive(true);
		}
		else
		{
			tres.SetActive(false);
		}
		if (Caramelos == 4)
		{
			cuatro.SetActive(true);
		}
		else
		{
			cuatro.SetActive(false);
		}
		if (Caramelos == 5)
		{
			cinco.SetActive(true);
		}
		else
		{
			cinco.SetActive(false);
		}
		if (Caramelos == 6)
		{
			seis.SetActive(true);
		}
		else
		{
			seis.SetActive(false);
		}
		if (Caramelos == 7)
		{
			siete.SetActive(true);
		}
		else
		{
			siete.SetActive(false);
		}
		if (Caramelos == 8)
		{
			ocho.SetActive(true);
		}
		else
		{
			ocho.SetActive(false);
		}
		if (Caramelos == 9)
		{
			nueve.SetActive(true);
		}
		else
		{
			nueve.SetActive(false);
		}
		if (Caramelos == 10)
		{
			diez.SetActive(true);
		}
		else
		{
			diez.SetActive(false);
		}
		if (Caramelos == 11)
		{
			once.SetActive(true);
		}
		else
		{
			once.SetActive(false);
		}
		if (Caramelos == 12)
		{
			doce.SetActive(true);
		}
		else
		{
			doce.SetActive(false);
		}
		if (Caramelos == 13)
		{
			trece.SetActive(true);
		}
		else
		{
			trece.SetActive(false);
		}
		if (Caramelos == 14)
		{
			catorce.SetActive(true);
		}
		else
		{
			catorce.SetActive(false);
		}
		if (Caramelos == 15)
		{
			quince.SetActive(true);
		}
		else
		{
			quince.SetActive(false);
		}
		if (Caramelos == 16)
		{
			dieciseis.SetActive(true);
		}
		else
		{
			dieciseis.SetActive(false);
		}
		if (Caramelos == 17)
		{
			diecisiete.SetActive(true);
		}
		else
		{
			diecisiete.SetActive(false);
		}
		if (Caramelos == 18)
		{
			dieciocho.SetActive(true);
		}
		else
		{
			dieciocho.SetActive(false);
		}
		if (Caramelos == 19)
		{
			diecinueve.SetActive(true);
		}
		else
		{
			diecinueve.SetActive(false);
		}
		// The tens fields from veinte to sesenta follow the same pattern. Each block compares
		// against one literal, so showing a new value needs both a new public field and a new
		// block here.
		if (Caramelos == 20)
		{
			veinte.SetActive(true);
		}
		else
		{
			veinte.SetActive(false);
		}
		if (Caramelos == 21)
		{
			veintiuno.SetActive(true);
		}
		else
		{
			veintiuno.SetActive(false);
		}
		if (Caramelos == 22)
		{
			veintidos.SetActive(true);
		}
		else
		{
			veintidos.SetActive(false);
		}
		if (Caramelos == 23)
		{
			veintitres.SetActive(true);
		}
		else
		{
			veintitres.SetActive(false);
		}
		if (Caramelos == 24)
		{
			veinticuatro.SetActive(true);
		}
		else
		{
			veinticuatro.SetActive(false);
		}
		if (Caramelos == 25)
		{
			veinticinco.SetActive(true);
		}
		else
		{
			veinticinco.SetActive(false);
		}
		if (Caramelos == 26)
		{
			veintiseis.SetActive(true);
		}
		else
		{
			veintiseis.SetActive(false);
		}
		if (Caramelos == 27)
		{
			veintisiete.SetActive(true);
		}
		else
		{
			veintisiete.SetActive(false);
		}
		if (Caramelos == 28)
		{
			veintiocho.SetActive(true);
		}
		else
		{
			veintiocho.SetActive(false);
		}
		if (Caramelos == 29)
		{
			veintinueve.SetActive(true);
		}
		else
		{
			veintinueve.SetActive(false);
		}
		if (Caramelos == 30)
		{
			treinta.SetActive(true);
		}
		else
		{
			treinta.SetActive(false);
		}
		if (Caramelos == 31)
		{
			treintayuno.SetActive(true);
		}
		else
		{
			treintayuno.SetActive(false);
		}
		if (Caramelos == 32)
		{
			treintaydos.SetActive(true);
		}
		else
		{
			treintaydos.SetActive(false);
		}
		if (Caramelos == 33)
		{
			treintaytres.SetActive(true);
		}
		else
		{
			treintaytres.SetActive(false);
		}
		if (Caramelos == 34)
		{
			treintaycuatro.SetActive(true);
		}
		else
		{
			treintaycuatro.SetActive(false);
		}
		if (Caramelos == 35)
		{
			treintaycinco.SetActive(true);
		}
		else
		{
			treintaycinco.SetActive(false);
		}
		if (Caramelos == 36)
		{
			treintayseis.SetActive(true);
		}
		else
		{
			treintayseis.SetActive(false);
		}
		// Example: a count of 37 takes the false branch in every other block, so after the whole
		// method only treintaysiete's object is active.
		if (Caramelos == 37)
		{
			treintaysiete.SetActive(true);
		}
		else
		{
			treintaysiete.SetActive(false);
		}
		if (Caramelos == 38)
		{
			treintayocho.SetActive(true);
		}
		else
		{
			treintayocho.SetActive(false);
		}
		if (Caramelos == 39)
		{
			treintaynueve.SetActive(true);
		}
		else
		{
			treintaynueve.SetActive(false);
		}
		if (Caramelos == 40)
		{
			cuarenta.SetActive(true);
		}
		else
		{
			cuarenta.SetActive(false);
		}
		if (Caramelos == 41)
		{
			cuarentayuno.SetActive(true);
		}
		else
		{
			cuarentayuno.SetActive(false);
		}
		if (Caramelos == 42)
		{
			cuarentaydos.SetActive(true);
		}
		else
		{
			cuarentaydos.SetActive(false);
		}
		if (Caramelos == 43)
		{
			cuarentaytres.SetActive(true);
		}
		else
		{
			cuarentaytres.SetActive(false);
		}
		if (Caramelos == 44)
		{
			cuarentaycuatro.SetActive(true);
		}
		else
		{
			cuarentaycuatro.SetActive(false);
		}
		if (Caramelos == 45)
		{
			cuarentaycinco.SetActive(true);
		}
		else
		{
			cuarentaycinco.SetActive(false);
		}
		if (Caramelos == 46)
		{
			cuarentayseis.SetActive(true);
		}
		else
		{
			cuarentayseis.SetActive(false);
		}
		if (Caramelos == 47)
		{
			cuarentaysiete.SetActive(true);
		}
		else
		{
			cuarentaysiete.SetActive(false);
		}
		if (Caramelos == 48)
		{
			cuarentayocho.SetActive(true);
		}
		else
		{
			cuarentayocho.SetActive(false);
		}
		if (Caramelos == 49)
		{
			cuarentaynueve.SetActive(true);
		}
		else
		{
			cuarentaynueve.SetActive(false);
		}
		if (Caramelos == 50)
		{
			cincuenta.SetActive(true);
		}
		else
		{
			cincuenta.SetActive(false);
		}
		if (Caramelos == 51)
		{
			cincuentayuno.SetActive(true);
		}
		else
		{
			cincuentayuno.SetActive(false);
		}
		if (Caramelos == 52)
		{
			cincuentaydos.SetActive(true);
		}
		else
		{
			cincuentaydos.SetActive(false);
		}
		if (Caramelos == 53)
		{
			cincuentaytres.SetActive(true);
		}
		else
		{
			cincuentaytres.SetActive(false);
		}
		if (Caramelos == 54)
		{
			cincuentaycuatro.SetActive(true);
		}
		else
		{
			cincuentaycuatro.SetActive(false);
		}
		if (Caramelos == 55)
		{
			cincuentaycinco.SetActive(true);
		}
		else
		{
			cincuentaycinco.SetActive(false);
		}
		if (Caramelos == 56)
		{
			cincuentayseis.SetActive(true);
		}
		else
		{
			cincuentayseis.SetActive(false);
		}
		if (Caramelos == 57)
		{
			cincuentaysiete.SetActive(true);
		}
		else
		{
			cincuentaysiete.SetActive(false);
		}
		if (Caramelos == 58)
		{
			cincuentayocho.SetActive(true);
		}
		else
		{
			cincuentayocho.SetActive(false);
		}
		if (Caramelos == 59)
		{
			cincuentaynueve.SetActive(true);
		}
		else
		{
			cincuentaynueve.SetActive(false);
		}
		// Last check. A count of 61 or more, or any negative count, matches no block, so all
		// sixty-one objects end the frame hidden and nothing is shown.
		if (Caramelos == 60)
		{
			sesenta.SetActive(true);
		}
		else
		{
			sesenta.SetActive(false);
		}
	}
}
