/*
 * Shows one of a hundred and one GameObjects, picked by the value of MostrarEstrellas.Estrellitas
 * and refreshed every frame. Update copies that value into the field Caramelos, then checks 0
 * through 100 in ascending order. It calls SetActive(true) on the field matching the value and
 * SetActive(false) on every other field. A value from 0 to 100 therefore gets exactly one field
 * switched on. Any other value switches all of them off. Nothing is remembered between frames
 * besides the copied value.
 */
using System;
using UnityEngine;

[Serializable]
public class ContadorEstrellas : MonoBehaviour
{
	/// <summary>
	/// Despite its name, this field holds the value copied from MostrarEstrellas.Estrellitas. It is
	/// public, yet Update overwrites it every frame, so edits made in the Inspector do not last.
	/// </summary>
	public int Caramelos;

	/// <summary>
	/// Shown for a value of 0. Each field below is shown at the number its name spells out, from
	/// uno at 1 to cien at 100. A two-digit value has its own single object rather than being built
	/// from digit objects.
	/// </summary>
	public GameObject cero;

	/// <summary>
	/// All of these fields must be assigned. Update calls SetActive on each of them every frame, so
	/// one empty field throws there, and the remaining blocks are skipped for that frame.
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

	/// <summary>
	/// The fields from sesenta upward extend the displayable range past 60. A value from 61 to 100
	/// is shown only through one of these.
	/// </summary>
	public GameObject sesenta;

	public GameObject sesentayuno;

	public GameObject sesentaydos;

	public GameObject sesentaytres;

	public GameObject sesentaycuatro;

	public GameObject sesentaycinco;

	public GameObject sesentayseis;

	public GameObject sesentaysiete;

	public GameObject sesentayocho;

	public GameObject sesentaynueve;

	public GameObject setenta;

	public GameObject setentayuno;

	public GameObject setentaydos;

	public GameObject setentaytres;

	public GameObject setentaycuatro;

	public GameObject setentaycinco;

	public GameObject setentayseis;

	public GameObject setentaysiete;

	public GameObject setentayocho;

	public GameObject setentaynueve;

	public GameObject ochenta;

	public GameObject ochentayuno;

	public GameObject ochentaydos;

	public GameObject ochentaytres;

	public GameObject ochentaycuatro;

	public GameObject ochentaycinco;

	public GameObject ochentayseis;

	public GameObject ochentaysiete;

	public GameObject ochentayocho;

	public GameObject ochentaynueve;

	public GameObject noventa;

	public GameObject noventayuno;

	public GameObject noventaydos;

	public GameObject noventaytres;

	public GameObject noventaycuatro;

	public GameObject noventaycinco;

	public GameObject noventayseis;

	public GameObject noventaysiete;

	public GameObject noventayocho;

	public GameObject noventaynueve;

	/// <summary>
	/// Highest value with a field. 100 is the top of the range this component can show.
	/// </summary>
	public GameObject cien;

	/// <summary>
	/// Runs once per frame and makes 101 SetActive calls, one per field, whether or not the value
	/// changed since the last frame. The checks are separate ifs, not an else-if chain, so every
	/// field is visited and anything left on from an earlier value is turned off.
	/// </summary>
	public void Update()
	{
		// The value is read once here, so every comparison below tests the same number for this
		// frame.
		Caramelos = MostrarEstrellas.Estrellitas;
		// Example: with a value of 0, this block turns cero on, and every later block takes its
		// else branch, hiding uno through cien.
		if (Caramelos == 0)
		{
			cero.SetActive(true);
		}
		else
		{
			cero.SetActive(false);
		}
		// Order matters only when one GameObject is assigned to two fields. With a value of 1 and
		// the same object in uno and dos, uno turns it on, then dos's else branch turns it off
		// again, so it ends hidden.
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
		// A value of 10 is shown by diez alone. The lookup works on whole values, not on separate
		// tens and units.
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
		// Values are compared with ==, so a jump such as 28 to 35 in one frame hides veintiocho
		// and shows treintaycinco directly, with nothing in between shown.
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
		// Example of a step from 41 to 42: in the frame that reads 42, cuarentayuno's else branch
		// hides it and this block shows cuarentaydos. Both happen within one Update, so no
		// rendered frame shows both or neither.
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
		// ContadorCaramelos stops at this value. This counter continues past it to 100 with the
		// same per-value block.
		if (Caramelos == 60)
		{
			sesenta.SetActive(true);
		}
		else
		{
			sesenta.SetActive(false);
		}
		if (Caramelos == 61)
		{
			sesentayuno.SetActive(true);
		}
		else
		{
			sesentayuno.SetActive(false);
		}
		if (Caramelos == 62)
		{
			sesentaydos.SetActive(true);
		}
		else
		{
			sesentaydos.SetActive(false);
		}
		if (Caramelos == 63)
		{
			sesentaytres.SetActive(true);
		}
		else
		{
			sesentaytres.SetActive(false);
		}
		if (Caramelos == 64)
		{
			sesentaycuatro.SetActive(true);
		}
		else
		{
			sesentaycuatro.SetActive(false);
		}
		if (Caramelos == 65)
		{
			sesentaycinco.SetActive(true);
		}
		else
		{
			sesentaycinco.SetActive(false);
		}
		if (Caramelos == 66)
		{
			sesentayseis.SetActive(true);
		}
		else
		{
			sesentayseis.SetActive(false);
		}
		if (Caramelos == 67)
		{
			sesentaysiete.SetActive(true);
		}
		else
		{
			sesentaysiete.SetActive(false);
		}
		if (Caramelos == 68)
		{
			sesentayocho.SetActive(true);
		}
		else
		{
			sesentayocho.SetActive(false);
		}
		if (Caramelos == 69)
		{
			sesentaynueve.SetActive(true);
		}
		else
		{
			sesentaynueve.SetActive(false);
		}
		if (Caramelos == 70)
		{
			setenta.SetActive(true);
		}
		else
		{
			setenta.SetActive(false);
		}
		if (Caramelos == 71)
		{
			setentayuno.SetActive(true);
		}
		else
		{
			setentayuno.SetActive(false);
		}
		if (Caramelos == 72)
		{
			setentaydos.SetActive(true);
		}
		else
		{
			setentaydos.SetActive(false);
		}
		if (Caramelos == 73)
		{
			setentaytres.SetActive(true);
		}
		else
		{
			setentaytres.SetActive(false);
		}
		if (Caramelos == 74)
		{
			setentaycuatro.SetActive(true);
		}
		else
		{
			setentaycuatro.SetActive(false);
		}
		if (Caramelos == 75)
		{
			setentaycinco.SetActive(true);
		}
		else
		{
			setentaycinco.SetActive(false);
		}
		if (Caramelos == 76)
		{
			setentayseis.SetActive(true);
		}
		else
		{
			setentayseis.SetActive(false);
		}
		if (Caramelos == 77)
		{
			setentaysiete.SetActive(true);
		}
		else
		{
			setentaysiete.SetActive(false);
		}
		if (Caramelos == 78)
		{
			setentayocho.SetActive(true);
		}
		else
		{
			setentayocho.SetActive(false);
		}
		if (Caramelos == 79)
		{
			setentaynueve.SetActive(true);
		}
		else
		{
			setentaynueve.SetActive(false);
		}
		// The blocks only read Caramelos and never change it, so their order among themselves
		// affects nothing except the shared-object case described above.
		if (Caramelos == 80)
		{
			ochenta.SetActive(true);
		}
		else
		{
			ochenta.SetActive(false);
		}
		if (Caramelos == 81)
		{
			ochentayuno.SetActive(true);
		}
		else
		{
			ochentayuno.SetActive(false);
		}
		if (Caramelos == 82)
		{
			ochentaydos.SetActive(true);
		}
		else
		{
			ochentaydos.SetActive(false);
		}
		if (Caramelos == 83)
		{
			ochentaytres.SetActive(true);
		}
		else
		{
			ochentaytres.SetActive(false);
		}
		if (Caramelos == 84)
		{
			ochentaycuatro.SetActive(true);
		}
		else
		{
			ochentaycuatro.SetActive(false);
		}
		if (Caramelos == 85)
		{
			ochentaycinco.SetActive(true);
		}
		else
		{
			ochentaycinco.SetActive(false);
		}
		if (Caramelos == 86)
		{
			ochentayseis.SetActive(true);
		}
		else
		{
			ochentayseis.SetActive(false);
		}
		if (Caramelos == 87)
		{
			ochentaysiete.SetActive(true);
		}
		else
		{
			ochentaysiete.SetActive(false);
		}
		if (Caramelos == 88)
		{
			ochentayocho.SetActive(true);
		}
		else
		{
			ochentayocho.SetActive(false);
		}
		// Example: a value of 89 matches only this block, so ochentaynueve's object is the one
		// left active after the method finishes.
		if (Caramelos == 89)
		{
			ochentaynueve.SetActive(true);
		}
		else
		{
			ochentaynueve.SetActive(false);
		}
		if (Caramelos == 90)
		{
			noventa.SetActive(true);
		}
		else
		{
			noventa.SetActive(false);
		}
		if (Caramelos == 91)
		{
			noventayuno.SetActive(true);
		}
		else
		{
			noventayuno.SetActive(false);
		}
		if (Caramelos == 92)
		{
			noventaydos.SetActive(true);
		}
		else
		{
			noventaydos.SetActive(false);
		}
		if (Caramelos == 93)
		{
			noventaytres.SetActive(true);
		}
		else
		{
			noventaytres.SetActive(false);
		}
		if (Caramelos == 94)
		{
			noventaycuatro.SetActive(true);
		}
		else
		{
			noventaycuatro.SetActive(false);
		}
		if (Caramelos == 95)
		{
			noventaycinco.SetActive(true);
		}
		else
		{
			noventaycinco.SetActive(false);
		}
		if (Caramelos == 96)
		{
			noventayseis.SetActive(true);
		}
		else
		{
			noventayseis.SetActive(false);
		}
		if (Caramelos == 97)
		{
			noventaysiete.SetActive(true);
		}
		else
		{
			noventaysiete.SetActive(false);
		}
		if (Caramelos == 98)
		{
			noventayocho.SetActive(true);
		}
		else
		{
			noventayocho.SetActive(false);
		}
		if (Caramelos == 99)
		{
			noventaynueve.SetActive(true);
		}
		else
		{
			noventaynueve.SetActive(false);
		}
		// Last check. A value above 100, or a negative one, matches no block, so all hundred and
		// one objects end the frame hidden.
		if (Caramelos == 100)
		{
			cien.SetActive(true);
		}
		else
		{
			cien.SetActive(false);
		}
	}
}
