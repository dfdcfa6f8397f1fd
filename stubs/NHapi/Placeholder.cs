namespace NHapi.Base { }
