-- Update of an MGV7 store database to this program's version, run by frMainUpdate through ScriptExec (each batch
-- ends with a line FIM) on a database made by MGV7.SQL: at this version it has nothing to change.
FIM
