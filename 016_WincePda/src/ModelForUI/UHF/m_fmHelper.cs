/*
 * Holds a help window's title, help text and eight heading strings as plain read-write properties,
 * each backed by its own private field with no checks.
 */
using System;using Repository;using System.Text;
namespace ModelForUI.UHF{
////////////描述开始/////////
/*
 功能：帮助窗体
*/
////////////描述开始/////////
[UIModel]public class m_fmHelper
{
/// <summary>
/// Every field stays null until set, and each setter stores whatever it gets, null or empty text
/// included.
/// </summary>
private string _title;private string _txtHelp;private string _H1;private string _H2;private string _H3;private string _H4;private string _H5;private string _H6;private string _H7;private string _H8;
public string Title{get{return _title;}set{_title=value;}}
public string txtHelp{get{return _txtHelp;}set{_txtHelp=value;}}
public string H1{get{return _H1;}set{_H1=value;}}
public string H2{get{return _H2;}set{_H2=value;}}
public string H3{get{return _H3;}set{_H3=value;}}
public string H4{get{return _H4;}set{_H4=value;}}
public string H5{get{return _H5;}set{_H5=value;}}
public string H6{get{return _H6;}set{_H6=value;}}
public string H7{get{return _H7;}set{_H7=value;}}
public string H8{get{return _H8;}set{_H8=value;}}
}
}
